/*
 * Gathers user-related data from Windows security and from the directory. AccessRules_GetDirectory
 * copies each access rule of a folder's ACL into a flat AccessRules record. UserGroup_MemberCheck
 * asks UserGroup_MemberGet for a group's members. That method finds groups by cn with an LDAP
 * filter escaped by LdapFilter_Escape, collects member DNs in ranged chunks through
 * Group_MemberDNs, and binds each DN to read its sAMAccountName. Failures are caught and reported
 * as false together with the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.DirectoryServices;
using System.Security.AccessControl;
using System.Security;
using System.IO;

namespace LanriRia
{
    /// <summary>
    /// Library für Benutzer
    /// </summary>
    public class DRANODOR_Benutzer
    {
        /// <summary>
        /// objectClass values for LDAP filters; UserGroup_MemberGet uses GROUP.
        /// </summary>
        public class OBJKLASS
        {
            public const string top = "top";
            public const string OrganizationalUnit = "OrganizationalUnit";

            public const string GROUP = "group";
            public const string USER = "user";
            public const string USER_VORDEF = "userVordef";
            public const string COMPUTER = "Computer";

           
        }

        /// <summary>
        /// Directory attribute names used as property keys and filter terms; USER_PRINCIPAL_NAME
        /// and USER_PINCIPAL_NAME hold the same value.
        /// </summary>
        public class Attributs
        {
            public const string CN = "cn";
            public const string SN = "sn";

            public const string DISTINGUISHED_NAME = "distinguishedName";
            public const string GIVEN_NAME = "givenName";
            public const string DIDPLAY_NAME = "displayName";
            public const string USER_PRINCIPAL_NAME = "userPrincipalName";
            public const string USER_PINCIPAL_NAME = "userPrincipalName";
            public const string USER_ACCOUNT_CONTROL = "userAccountControl";
            
            public const string HOME_DRIVE = "homeDrive";
            public const string HOME_DIRECTORY = "homeDirectory";
            public const string PROFILE_PATH = "profilePath";
            public const string PWD_LAST_SET = "pwdLastSet";
            public const string SCRIPT_PATH = "scriptPath";
            public const string sAMAccountName = "sAMAccountName"; //"Benutzeranmeldename (Prä-Windows-2000)"
            public const string sAMAccountType = "sAMAccountType";

            public const string DESCRIPTION = "description";
            public const string member = "member";

            public const string objectClass = "objectClass";
        }

        /// <summary>
        /// Flat copy of one FileSystemAccessRule, holding the account both as a readable name and
        /// as a SID string, with the inherited flag stored as the text "True" or "False".
        /// </summary>
        public class AccessRules
        {
            public string Account;
            public string AccountSID;
            
            public FileSystemRights FileSystemRights;
            public string IsInherited;
            public PropagationFlags PropagationFlags;
            public InheritanceFlags InheritanceFlags;
            public AccessControlType AccessControlType;
        }

        public DRANODOR_Benutzer()
        {
        }

        #region Berechtigungen
        /// <summary>
        /// Appends to the caller's list without clearing it, so rules from earlier calls stay in
        /// front. On failure, errorMessage is set, false is returned, and any rules added before
        /// the error remain in the list.
        /// </summary>
        public static bool AccessRules_GetDirectory(string directory, ref List<AccessRules> listAccessRules, out string errorMessage)
        {
            errorMessage = null;
            try
            {
                DirectorySecurity directorySecuitity = Directory.GetAccessControl(directory);
                var rules = directorySecuitity.GetAccessRules(true, true, typeof(NTAccount));
                foreach (FileSystemAccessRule rule in rules)
                {
                    AccessRules a = new AccessRules();
                    a.Account = rule.IdentityReference.Value;
                    // Any exception from this translation ends the loop through the catch below
                    // and leaves a partly filled list.
                    a.AccountSID = rule.IdentityReference.Translate(typeof(SecurityIdentifier)).ToString();
                    a.AccessControlType = rule.AccessControlType;
                    a.FileSystemRights = rule.FileSystemRights;
                    a.IsInherited = rule.IsInherited.ToString();
                    a.PropagationFlags = rule.PropagationFlags;
                    a.InheritanceFlags = rule.InheritanceFlags;

                    listAccessRules.Add(a);
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }
        #endregion

        #region Gruppe
        /// <summary>
        /// Prüfen ob der Benutzer Mitglied der übergebenden Gruppe ist.
        /// </summary>
        /// <param name="group">Gruppe</param>
        /// <param name="user">Benutzeranmelde-Name (Prä-Windows-2000)</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static bool UserGroup_MemberCheck(string group, string userName, out string errorMessage)
        {
            List<string> members;

            // A lookup failure returns false with errorMessage set, the same result as a user who
            // is not a member, so callers must check errorMessage to tell the two apart.
            if (!UserGroup_MemberGet(group, out members, out errorMessage))
            {
                return false;
            }

            foreach(string user in members)
            {
                // Case is ignored by lowering both sides, so "Admin" matches "admin"; userName
                // must not be null.
                if (user.ToLower() == userName.ToLower()) return true;
            }

            return false;
        }
        /// <summary>
        /// Mitglieder einer Gruppe
        /// </summary>
        /// <param name="group">Gruppe</param>
        /// <param name="members">Liste der Mitglieder</param>
        /// <param name="errorMessage">Fehlermeldung</param>
        /// <returns>Check erfolgreich</returns>
        public static bool UserGroup_MemberGet(string group, out List<string> members, out string errorMessage)
        {
            errorMessage = null;
            // A fresh list is created on every call, so members is never null, even when false is
            // returned.
            members = new List<string>();
            try
            {
                using (var searcher = new DirectorySearcher(new DirectoryEntry(string.Empty)))
                {
                    // For the group "Team (A)", the filter becomes (&(objectClass=group)(cn=Team
                    // \28A\29)).
                    searcher.Filter = string.Format("(&({0}={1})(cn={2}))", DRANODOR_Benutzer.Attributs.objectClass, DRANODOR_Benutzer.OBJKLASS.GROUP, LdapFilter_Escape(group));
                    // Every group with a matching cn is visited, so members of several groups with
                    // the same name end up in one list, and a user in more than one of them
                    // appears more than once.
                    using (SearchResultCollection groupsFound = searcher.FindAll())
                    foreach (SearchResult userFound in groupsFound)
                    {
                        foreach (string userDN in Group_MemberDNs(userFound))
                        {
                            using (var adsEntry = new DirectoryEntry(string.Format("LDAP://{0}", userDN)))
                            {
                                string member = null;
                                // A member without sAMAccountName has a null Value, so ToString
                                // throws; the method then returns false, and the names gathered so
                                // far stay in members.
                                member = adsEntry.Properties[DRANODOR_Benutzer.Attributs.sAMAccountName].Value.ToString();

                                members.Add(member);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Alle Mitglieder-DNs einer Gruppe bereichsweise lesen
        /// </summary>
        private static List<string> Group_MemberDNs(SearchResult groupFound)
        {
            // Reads the member attribute in ranges, since the directory can hand out a large
            // multi-valued attribute only in pieces.
            List<string> dns = new List<string>();
            using (DirectoryEntry groupEntry = groupFound.GetDirectoryEntry())
            {
                int low = 0;
                while (true)
                {
                    // The first request asks for "member;range=0-*", meaning from index 0 up to
                    // whatever the server will send.
                    string attr = string.Format("{0};range={1}-*", DRANODOR_Benutzer.Attributs.member, low);
                    using (var rangeSearcher = new DirectorySearcher(groupEntry, "(objectClass=*)", new string[] { attr }, SearchScope.Base))
                    {
                        SearchResult result = rangeSearcher.FindOne();
                        if (result == null) break;
                        string rangeName = null;
                        // The server names the returned attribute after the range it actually
                        // sent, for example "member;range=0-1499", so the name is searched for
                        // instead of assumed.
                        foreach (string name in result.Properties.PropertyNames)
                        {
                            if (name.StartsWith(DRANODOR_Benutzer.Attributs.member + ";range=", StringComparison.OrdinalIgnoreCase)) { rangeName = name; break; }
                        }
                        if (rangeName == null) break;
                        foreach (string dn in result.Properties[rangeName]) dns.Add(dn);
                        // For "member;range=0-1499", high is "1499" and the next request starts at
                        // 1500; the last chunk comes back named like "member;range=1500-*", and
                        // its "*" ends the loop.
                        string high = rangeName.Substring(rangeName.LastIndexOf('-') + 1);
                        if (high == "*") break;
                        low = int.Parse(high) + 1;
                    }
                }
            }
            return dns;
        }

        /// <summary>
        /// Sonderzeichen für einen LDAP-Filter maskieren
        /// </summary>
        private static string LdapFilter_Escape(string value)
        {
            // A null value is returned as it is, and string.Format then writes it as empty, giving
            // the term (cn=).
            if (value == null) return value;

            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                // Replaces characters with special meaning in LDAP filters by a backslash and two
                // hex digits, so "a*b" becomes "a\2ab"; all other characters pass unchanged.
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
