/*
 * Creates and edits computer records: modal dialogs collect the data, and Speichern then resolves
 * each referenced sub-record (password, licence, master, Windows key, two logons, share, group) to
 * a table IDX before it inserts or updates the computer row. The *_GetIdx helpers run on
 * ti.dbMain.Command and depend on Speichern having opened that connection. After each save the
 * computer tables are re-initialised and the record is read back by name.
 */
using SQL_Library;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ListComputer = DKI_Library.TypDKI.ListComputer;
using TabelleGruppe = SQL_Library.Typ.TabelleGruppe;
using TabelleKennwort = SQL_Library.Typ.TabelleKennwort;
using TabelleLizenz = SQL_Library.Typ.TabelleLizenz;
using TabelleMaster = SQL_Library.Typ.TabelleMaster;
using TabelleWinReg = SQL_Library.Typ.TabelleWinReg;
using TabelleLogon = SQL_Library.Typ.TabelleLogon;
using TabelleShare = SQL_Library.Typ.TabelleShare;
using gruppeFN = SQL_Library.Const.gruppeFN;
using paketFN = SQL_Library.Const.paketFN;

namespace TORVETO
{
    public class QuaterexDBComputer
    {
        public QuaterexDBComputer()
        {
        }

        // Init db
        private void Init()
        {
            // Speichern calls this after closing the connection and before reading the saved
            // record back by name.
            ti.dbComputer.initTableAll_SqlDb();
        }

        //Neu wird vom menu
        public bool Neu(ref ListComputer dsComputer)
        {
            Form_TORVETO_Computer vform =
               new Form_TORVETO_Computer("Computer anlegen", true, false);
            vform.DsComputer = dsComputer;
            vform.ShowDialog();
            // On cancel the caller's record is left unchanged and nothing is saved. On OK the
            // edited record replaces it through ref, is inserted as new, and DbChange is set.
            if (vform.DialogResult != DialogResult.OK)
            {
                vform = null;
                return false;
            }

            dsComputer = vform.DsComputer;
            vform = null;

            Speichern(dsComputer, true);
            ti.dbComputer.DbChange = true;
            return true;
        }

        // Bearbeiten from DGV
        public void BearbeitenDGV()
        {
            //index
            int index = ti.userControl_Work.DataGridView_Computer.CurrentCellAddress.Y;
            // With no current cell, Y is -1 and nothing is loaded.
            if (index < 0) return;

            //ds
            string indexStr = Convert.ToString(ti.userControl_Work.DataGridView_Computer.Rows[index].Cells[gruppeFN.IDX].Value);
            if (indexStr == string.Empty) return;

            if (Convert.ToString(ti.userControl_Work.DataGridView_Computer.Rows[index].Cells[gruppeFN.IDX].Value) == string.Empty) return;

            ListComputer dsComputer = new ListComputer();
            dsComputer.Computer.IDX = Convert.ToInt32(indexStr);

            // GetDsList loads the record for this IDX into dsComputer.
            if (!ti.dbComputer.GetDsList(ref dsComputer)) { return; }
        }

        // Bearbeiten from TreeView
        public void Bearbeiten_TORVETO(List<ListComputer> listComputer, ListComputer dsComputerInput, bool more = false)
        {
            Form_TORVETO_Computer vform =
               new Form_TORVETO_Computer("Computer bearbeiten",false,more);
            vform.DsComputer = dsComputerInput;
            vform.ShowDialog();
            if (vform.DialogResult != DialogResult.OK)
            {
                vform = null;
                return;
            }

            dsComputerInput = vform.DsComputer;
            vform = null;

            // With one computer the dialog's record is saved whole. With several, only the shared
            // settings from it are copied onto each selected computer, so name, group, share and
            // LogonDKI stay per machine.
            if(listComputer.Count==1)
            {
                Speichern(dsComputerInput, false);
            }
            else
            {
                int i = 1;
                foreach (ListComputer item in listComputer)
                {
                    ListComputer dsComputer = item;

                    // The counter runs from 1 to Count, e.g. 1, 2, 3 for three computers, and is
                    // shown with the current computer's name.
                    ti.StatusMain_StrVerarbeiteComputer(i++, listComputer.Count, dsComputer.Computer.Name);

                    ListComputer dsComputerBack = new ListComputer();
                    dsComputerBack = dsComputer;

                    dsComputerBack.PcwPwd= dsComputerInput.PcwPwd;
                    dsComputerBack.Lizenz=dsComputerInput.Lizenz;
                    dsComputerBack.Master = dsComputerInput.Master;
                    dsComputerBack.WinReg = dsComputerInput.WinReg;
                    // Only the user and password of the standard logon are copied; its other
                    // fields keep the selected computer's values.
                    dsComputerBack.LogonStandard.User= dsComputerInput.LogonStandard.User;
                    dsComputerBack.LogonStandard.Password= dsComputerInput.LogonStandard.Password;
                    Speichern(dsComputerBack, false);
                }
                ti.StatusMain_SetLizenz();
            }
        }

        // db speichern neu
        public bool Speichern(ListComputer dsComputer, bool dsNeu)
        {
            // All lookups below share ti.dbMain.Command, so the connection stays open until Close.
            ti.dbMain.Open();

            // Each *_GetIdx call leaves the sub-record's IDX filled, inserting the row first when
            // no match exists, and that IDX goes into the matching foreign-key field.
            PcwPwd_GetIdx(ref dsComputer.PcwPwd);//pcwIDX
            dsComputer.Computer.IDX_GLOBAL_PCW_PWD = dsComputer.PcwPwd.IDX;
            
            Lizenz_GetIdx(ref dsComputer.Lizenz);
            dsComputer.Computer.IDX_LIZENZ = dsComputer.Lizenz.IDX;

            Master_GetIdx(ref dsComputer.Master);
            dsComputer.Computer.IDX_MASTER = dsComputer.Master.IDX;

            WinKey_GetIdx(ref dsComputer.WinReg);
            dsComputer.Computer.IDX_WIN_REG = dsComputer.WinReg.IDX;

            Logon_GetIdx(ref dsComputer.LogonStandard);
            dsComputer.Computer.IDX_LOGON_STANDARDBENUTZER = dsComputer.LogonStandard.IDX;

            Logon_GetIdx(ref dsComputer.LogonDKI);
            dsComputer.Computer.IDX_GLOBAL_LOGON_WIN = dsComputer.LogonDKI.IDX;

            Share_GetIdx(ref dsComputer.Share);
            dsComputer.Computer.IDX_GLOBAL_SHARE = dsComputer.Share.IDX;

            //gruppeIdx
            TabelleGruppe gruppe = new TabelleGruppe();
            gruppe.Name = dsComputer.Gruppe.Name;
            // Unlike the other references, the group is only looked up by name here and never
            // inserted.
            Tabelle_Gruppe_Global.Select_Name(ti.dbMain.Command, ref gruppe);

            dsComputer.Computer.IDX_GLOBAL_GROUPS = gruppe.IDX; 
            dsComputer.Computer.IDX_GLOBAL_GROUPS_TEST_CHANGE = dsComputer.Computer.IDX_GLOBAL_GROUPS;

            // ini file name
            dsComputer.Computer.INI_Datei=dsComputer.Computer.Name+".ini";

            // Insert gets Computer by ref and Update by value. INI_Datei follows the name, e.g.
            // PC01 gives PC01.ini.
            if (dsNeu)
                Tabelle_Main_Computer.Insert(ti.dbMain.Command, ref dsComputer.Computer);
            else
                Tabelle_Main_Computer.Update(ti.dbMain.Command, dsComputer.Computer);

            ti.dbMain.Close();

            Init();

            ListComputer dsComputerTest = ti.dbComputer.GetDsList(dsComputer.Computer.Name);
            // Success only means a record with this name can be read back; no other fields are
            // compared.
            if (dsComputerTest.Computer.Name == dsComputer.Computer.Name)
                return true;
            else
                return false;
        }

        //-----------------------------------------------------------------------
        // weitere db Methoden
        public string GetName(int y)
        {
            // A negative row index, as with no selection, returns an empty string.
            if (y < 0)
                return string.Empty;

            // The row counts as empty when its gruppeFN.IDX cell is empty; the IDX for the lookup
            // is then read from the paketFN.IDX cell.
            if (Convert.ToString(ti.userControl_Work.DataGridView_Computer.Rows[y].Cells[gruppeFN.IDX].Value) == string.Empty)
            {
                return string.Empty;
            }
            int idx = Convert.ToInt32(ti.userControl_Work.DataGridView_Computer.Rows[y].Cells[paketFN.IDX].Value);
            return ti.dbComputer.getDS_IDX(idx).Name;          
        }

        public void PcwPwd_GetIdx(ref TabelleKennwort ds)
        {
            // Select_Name fills ds, including IDX, when a row with that name exists. Otherwise the
            // row is inserted and selected again to pick up its new IDX. The licence, master,
            // logon and share helpers follow the same pattern.
            if (!Tabelle_Global_Password.Select_Name(ti.dbMain.Command, ref ds))
            {
                Tabelle_Global_Password.Insert(ti.dbMain.Command, ds);
                Tabelle_Global_Password.Select_Name(ti.dbMain.Command, ref ds);
            }
        }

        public void Lizenz_GetIdx(ref TabelleLizenz ds)
        {
            if (!Tabelle_Lizenz_Global.Select_Name(ti.dbMain.Command, ref ds))
            {
                Tabelle_Lizenz_Global.Insert(ti.dbMain.Command, ds);
                Tabelle_Lizenz_Global.Select_Name(ti.dbMain.Command, ref ds);
            }
        }

        public void Master_GetIdx(ref TabelleMaster ds)
        {
            if (!Tabelle_Master_Global.Select_Name(ti.dbMain.Command, ref ds))
            {
                Tabelle_Master_Global.Insert(ti.dbMain.Command, ds);
                Tabelle_Master_Global.Select_Name(ti.dbMain.Command, ref ds);
            }
        }

        public void WinKey_GetIdx(ref TabelleWinReg ds)
        {
            // Matching is by Key into a separate record so that ds keeps the caller's values. For
            // an existing key the IDX is copied over and the row is updated with those values; a
            // new key is inserted and then read back to obtain its IDX.
            TabelleWinReg dsBack = new TabelleWinReg();
            dsBack.Key = ds.Key;
            if (!Tabelle_WinReg_Global.Select_Key(ti.dbMain.Command, ref dsBack))
            {
                Tabelle_WinReg_Global.Insert(ti.dbMain.Command, ds);
                Tabelle_WinReg_Global.Select_Key(ti.dbMain.Command, ref ds);
            }
            else
            {
                ds.IDX = dsBack.IDX;
                Tabelle_WinReg_Global.Update(ti.dbMain.Command, ds);
            }
        }

        public void Logon_GetIdx(ref TabelleLogon ds)
        {
            if (!Tabelle_Logon_Global.Select_Name(ti.dbMain.Command, ref ds))
            {
                Tabelle_Logon_Global.Insert(ti.dbMain.Command, ds);
                Tabelle_Logon_Global.Select_Name(ti.dbMain.Command, ref ds);
            }
        }

        public void Share_GetIdx(ref TabelleShare ds)
        {
            if (!Tabelle_Share_Global.Select_Name(ti.dbMain.Command, ref ds))
            {
                Tabelle_Share_Global.Insert(ti.dbMain.Command, ds);
                Tabelle_Share_Global.Select_Name(ti.dbMain.Command, ref ds);
            }
        }
    }
}
