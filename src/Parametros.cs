using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace ServiceSolaris
{
    static class Parametros
    {
        public static string pathFile = "Solaris.ini";
		public static string pathMapeamento = "Mapeamentos\\";
        private static bool iniAlterado = false;

        public static event EventNull OnChangeIni;

        public static bool IniAlterado
        {
            get { return iniAlterado; }
            set { iniAlterado = value; }
        }

        /// <summary>
        /// Each line is trimmed before matching, so indented keys are found. The result is null
        /// when no line matches, and reader exceptions reach the caller.
        /// </summary>
        public static string SearchValue(string data ,string path)
        {
			string line;
			string r=null;
			bool enc=false;
			using (StreamReader sr = new StreamReader(path))
			{

				while ((line = sr.ReadLine()) != null)
				{
					line = line.Trim();
					if (line.StartsWith(data + "=") && !line.StartsWith("#"))
					{
						enc = true;
						// For data "Porta" and line "Porta=  80", this removes six characters and
						// trims the rest, giving "80".
						r = line.Remove(0, data.Length + 1).Trim();
					}
					else
						enc = false;
					if (enc) break;
                }
            }
            return r;
        }

        /// <summary>
        /// Lines are not trimmed before matching here. The result is "" when the key is absent, and
        /// null after any read error, which is also shown in a message box.
        /// </summary>
        public static string SearchValue(string data)
        {
            string line;
            string ret = "";
            bool pass = false;
            try
            {
                using (StreamReader objIniFile = new StreamReader(Parametros.pathFile))
                {
                    while ((line = objIniFile.ReadLine()) != null)
                    {
                        if (line.StartsWith(data + "=") && !line.StartsWith("#"))
                        {
                            pass = true;
                            ret = line.Remove(0, data.Length + 1);
                        }
                        else
                            pass = false;
                        if (pass)
                            break;
                    }
                }
                return ret.Trim();
            }
            catch (Exception e)
            {

                MessageBox.Show("Erro ao manipular aqruivo:\n" + e.Message, "Erro [Parametros]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        public static bool UpdateIni(string tag, string value , string path)
        {
            string[] lines = File.ReadAllLines(path);
            int i = 0;            
            bool ret = false;
            foreach (string item in lines)
            {
                // Only an exact "tag=" prefix at the start of an untrimmed line matches, and only
                // the first such line is replaced. With no match, the file is not written.
                if (item.StartsWith(tag + "="))
                {
                    lines[i] = tag + "=" + value;
                    ret = true;
                    break;
                }
                i++;
            }           
            if (ret)
            {
                lines[0] = DateTime.Now.ToString();
                File.WriteAllLines(path, lines);                
            }
            return ret;
        }

        public static bool UpdateIni(string tag, string value)
        {
            string[] lines = File.ReadAllLines(Parametros.pathFile);
            int i = 0;
            bool ret = false;
            foreach (string item in lines)
            {
                if (item.StartsWith(tag + "="))
                {
                    lines[i] = tag + "=" + value;
                    ret = true;
                    break;
                }
                i++;
            }
            if (ret)
            {
                // The event fires before the new contents are written, so handlers that read the
                // file still see the old values.
                if (!iniAlterado) IniChanged();
                lines[0] = "#" + DateTime.Now.ToString();
                File.WriteAllLines(Parametros.pathFile, lines);
            }
            return ret;
        }

        private static void IniChanged()
        {
            IniAlterado = true;
            if (OnChangeIni != null)
                OnChangeIni();
        }
    }
}
