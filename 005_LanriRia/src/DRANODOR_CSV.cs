/*
 * Reads and writes semicolon-separated text files using Encoding.Default. The writers join a list
 * of strings with ";" into one line and append it to the file, creating the file if needed, so
 * header and rows land in the order they are called. The readers take the first line as the
 * header, either split and trimmed or raw, and split later lines without trimming. No quoting is
 * applied, so a semicolon inside a field always splits it. Depending on the method, errors come
 * back as a ref message, a message box, or a null or false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace LanriRia
{
/// <summary>
/// Klasse für CSV-Dateien
/// </summary>
    public class DRANODOR_CSV
    {
        public DRANODOR_CSV()
        {
        }

        //---------------------------
        #region schreiben

        /// <summary>
        /// Header einer CSV-Datei setzen
        /// </summary>
        /// <param name="message"></param>
        /// <param name="path"></param>
        /// <param name="listData"></param>
        /// <returns></returns>
        public bool Header_Set(ref string message, string path, List<string> listData)
        {
            // Appends rather than overwrites: on a file that already has content, the header lands
            // after the existing lines.
            try
            {
                // An empty or null list sets message to "keine Daten" and writes nothing.
                if (listData == null || listData.Count <= 0)
                {
                    message = "keine Daten";
                    return false;
                }

                string line = "";

                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path, true, Encoding.Default))
                {
                    foreach (string data in listData)
                    {
                        // The separator is added only once line is non-empty, so ["Name","Ort"]
                        // becomes "Name;Ort".
                        if (line != "") line = line + ";";
                        line = line + data;
                    }
                    sw.WriteLine(line);
                    sw.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Datensatz in csv-Datei schreiben
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Row_Set(ref string message, string path, List<string> data)
        {
            // Joins and appends exactly like Header_Set; each call adds one line, so rows must be
            // written after the header call to keep the layout.
            try
            {
                if (data == null || data.Count <= 0)
                {
                    message = "keine Daten";
                    return false;
                }

                string line = "";
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path, true, Encoding.Default))
                {
                    foreach (string d in data)
                    {
                        if (line != "") line = line + ";";
                        line = line + d;
                    }

                    sw.WriteLine(line);
                }

                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
        #endregion
        //---------------------------

        //---------------------------
        #region lesen


        /// <summary>
        /// Header einer csv-Datei lesen
        /// </summary>
        /// <param name="message"></param>
        /// <param name="header"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public string[] Header_Get(string path)
        {
            string[] header = null;

            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.Default))
                {
                    // On an empty file ReadLine gives null and TrimEnd throws, so the catch shows
                    // the message box and null is returned.
                    string line = sr.ReadLine();    //Header
                    // Trailing separators are dropped before splitting, so "Name;Ort;" gives two
                    // columns instead of a third, empty one.
                    line = line.TrimEnd(';');
                    header = line.Split(';');

                    for (int i = 0; i < header.Length; i++)
                    {
                        // Removes spaces around each name, so " Ort " becomes "Ort".
                        header[i] = header[i].Trim();
                    }
                }

                return header;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Header einer csv-Datei lesen
        /// </summary>
        /// <param name="message"></param>
        /// <param name="header"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Header_Get(string path, ref string[] header)
        {
            // Parses like the one-argument overload, but writes the result into header and returns
            // success; on an error, header keeps whatever it held before.
            try
            {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.Default))
                    {
                        string line = sr.ReadLine();    //Header
                        line = line.TrimEnd(';');
                        header = line.Split(';');

                        for (int i = 0; i < header.Length; i++)
                        {
                            header[i] = header[i].Trim();
                        }
                    }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Header einer csv-Datei lesen
        /// </summary>
        /// <param name="message"></param>
        /// <param name="header"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Header_Get(ref string message, ref string header, string path)
        {
            List<string[]> listHeader = new List<string[]>();
            try
            {
            
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.Default))
                {
                    // This overload returns the first line unsplit and untrimmed; an empty file
                    // leaves header null but still returns true.
                    string line = sr.ReadLine();    //Header
                    header = line;
                }
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Datensatz aus csv-Datei lesen
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Row_Get(ref string message, string path, ref List<string[]> listRow)
        {
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.Default))
                {
                    // The first line is read and discarded as the header. Each later line is split
                    // as it is and appended to listRow, which must already exist, or the call
                    // fails with the exception message.
                    string line = sr.ReadLine();    //Header

                    while ((line = sr.ReadLine()) != null)
                    {
                        // No trailing separator is trimmed here, so "a;b;" yields three fields,
                        // the last one empty.
                        string[] arr = line.Split(';');
                        listRow.Add(arr);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
        #endregion
        #region Get_AllRow_List

        /// <summary>
        /// ganze csv Datei einlesen.
        /// Jede Zeile (einschließlich Header) wird als Feld-Array in die Liste übernommen.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public List<string[]> Get_AllRow(string path)
        {
            // Unlike Row_Get, the header line is included as the first element; on an error the
            // message box is shown and the rows read up to that point are returned.
            List<string[]> mylist = new List<string[]>();

            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path, Encoding.Default))
                {
                    string zeile;

                    while ((zeile = sr.ReadLine()) != null)
                    {
                        string[] arr = zeile.Split(';');
                        mylist.Add(arr);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return mylist;

        }
        #endregion
    }
}
