/*
 * Stores a tree node's identity in TreeNode.Tag as a comma-separated string and parses it back.
 * setTag writes type, package, computer and group indexes in that order, and getTag reads the same
 * positions, so the two must change together. setTag_Gruppen appends further group indexes, and
 * getTag_Gruppen returns every field from position 3 onward.
 */
using TypQUATEREX = DKI_Library.TypDKI;
using SQL_Library;
using System;
using System.Windows.Forms;

namespace TORVETO
{
    public class QUATEREX_MakeNode
    {
        public QUATEREX_MakeNode()
        {
        }

        public void setTag(TreeNode node, string knoteTyp, int idxGruppe = -1, int idxComputer = -1, int idxPaket = -1)
        {
            // A default of -1 marks an index that does not apply, e.g. setTag(n, "Gruppe", 4)
            // gives "Gruppe,-1,-1,4".
            node.Tag = string.Format("{0},{1},{2},{3}", knoteTyp, idxPaket, idxComputer, idxGruppe);
        }

        public TypQUATEREX.knotenTag getTag(TreeNode node)
        {
            TypQUATEREX.knotenTag tag=new TypQUATEREX.knotenTag();

            try
            {
                if (node == null) return tag;

                string[] tagStr = Convert.ToString(node.Tag).Split(',');

                tag.knotenTyp = tagStr[0];
                tag.idxPaket = Convert.ToInt32(tagStr[1]);
                tag.idxComputer = Convert.ToInt32(tagStr[2]);
                tag.idxGruppe = Convert.ToInt32(tagStr[3]);
                return tag;
            }
            catch
            {
                // Fields assigned before a parse failure keep their values, and the rest stay at
                // their defaults.
                return tag;
            }
        }

        //node.Tag 0=gruppe,1,2,3
        public void setTag_Gruppen(TreeNode node, int idxGruppe)
        {
            if (node.Tag == null)
                node.Tag = String.Format("{0},0,0,{1}", "Gruppe", idxGruppe);
            else
                node.Tag = node.Tag?.ToString() + "," + idxGruppe;
        }
        public int[] getTag_Gruppen(TreeNode node)
        {
            //node.Tag Laenge 0=gruppe,1,2,3

            string[] tagStr = Convert.ToString(node.Tag).Split(',');

            // Expects at least three leading fields, e.g. "Gruppe,0,0,5,7" yields {5,7}.
            int[] groups=new int[tagStr.Length-3];

            for (int i = 3; i < tagStr.Length; i++)
            {
                groups[i-3]=Convert.ToInt32(tagStr[i]);
            }
            return groups;
        }
    }
}
