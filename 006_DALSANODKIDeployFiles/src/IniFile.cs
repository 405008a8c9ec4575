/*
 * Reads INI text into nested dictionaries of sections and keys, both lower-cased, so lookups
 * ignore case. OpenIniFile parses the input line by line as UTF-8 and fills the private _sections
 * map. GetValue and SectionExists lower-case their arguments the same way before looking up. A
 * later duplicate of a key overwrites the earlier value, and a repeated section header reuses the
 * existing section.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace DALSANO.DKIDeployFiles {
    public class IniFile {
        public static IniFile OpenIniFile(string inIniFile) {
            using(var file = File.OpenRead(inIniFile)) {
                return OpenIniFile(file);
            }
        }

        public static IniFile OpenIniFile(Stream inIniFile) {
            var result = new IniFile();

            using(var streamReader = new StreamReader(inIniFile, Encoding.UTF8)) {
                // Stays null until the first header, so key lines above any header are dropped.
                Dictionary<string, string> section = null;
                while(!streamReader.EndOfStream) {
                    var line = streamReader.ReadLine();
                    Trace.WriteLine(line, nameof(OpenIniFile));
                    // A header is a whole line beginning with [ and ending with ]; Trim strips all
                    // leading and trailing brackets, so [[a]] becomes a.
                    if(line != null && line.StartsWith("[") && line.EndsWith("]")) {
                        if(!result._sections.TryGetValue(
                            line.Trim("[]".ToCharArray()).ToLower(),
                            out section)) {
                            section = new Dictionary<string, string>();
                            result._sections.Add(line.Trim("[]".ToCharArray()).ToLower(), section);
                        }
                    } else if(section != null && line != null && line.Contains("=")) {
                        // Splits at the first = only, so a=b=c gives key a and value b=c; neither
                        // part is trimmed.
                        var splittedLine = line.Split(new[] { '=' }, 2);
                        if(section.ContainsKey(splittedLine[0].ToLower())) {
                            section[splittedLine[0].ToLower()] = splittedLine[1];
                        } else {
                            section.Add(splittedLine[0].ToLower(), splittedLine[1]);
                        }
                    }
                }
            }

            return result;
        }

        public string GetValue(string inSection,
                               string inKey,
                               string defaultValue) {
            if(_sections.ContainsKey(inSection.ToLower()) &&
               _sections[inSection.ToLower()].ContainsKey(inKey.ToLower())) {
                return _sections[inSection.ToLower()][inKey.ToLower()];
            }

            return defaultValue;
        }

        public bool SectionExists(string inSection) {
            return _sections.ContainsKey(inSection.ToLower());
        }

        private readonly Dictionary<string, Dictionary<string, string>> _sections =
            new Dictionary<string, Dictionary<string, string>>();
    }
}
