/*
 * Wraps Active Directory group and user administration for one domain behind a single shared
 * instance. Instanz(domain) sets the domain; the Domain setter validates it once per process,
 * opens an LDAP root entry and marks the instance usable. Most public operations first check that
 * flag. They then work either through a fresh PrincipalContext (group existence, creation,
 * deletion, membership) or through DirectorySearcher queries below the LDAP root (attribute reads
 * and writes, recursive member expansion). Directory calls run inside try blocks that store a text
 * in the static LatestResultMessage, log it and return false, an empty string or a partial list
 * instead of throwing. Member collection uses a recursive helper that fills instance sets, which
 * each public entry point clears first.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Text;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.soltaLio
{
    public class AdsManager
    {
        /// <summary>
        /// Text stored in LatestResultMessage whenever an operation runs while _isValid is false.
        /// </summary>
        private const string ManagerNotInitialized = "ADS Manager wurde noch nicht initialisiert.";
        private static readonly ILog Logger = LogManager.GetLogger(typeof (AdsManager));
        /// <summary>
        /// Static, so it is shared by every instance. A domain that passed CheckDomain once is
        /// never checked again for the life of the process, because nothing removes names from this
        /// set.
        /// </summary>
        private static readonly HashSet<string> _checkedDomains = new HashSet<string>();
        /// <summary>
        /// Attribute names read from the first group the directory returns. They are filled on the
        /// first enumeration of GroupAttributes and then kept. An empty list means not yet loaded
        /// or nothing found, so the load is tried again on the next enumeration.
        /// </summary>
        private readonly List<string> _cachedAttributes = new List<string>();
        /// <summary>
        /// Groups already expanded in the current member collection run. The recursion checks this
        /// set first, so a group that is nested in itself or reached along two paths is searched
        /// only once.
        /// </summary>
        private readonly HashSet<string> _searchedGroups = new HashSet<string>();
        /// <summary>
        /// Logins collected by the current run. It is a set so that a user reached through several
        /// groups is returned once.
        /// </summary>
        private readonly HashSet<string> _foundUsers = new HashSet<string>();
        private string _domain;
        /// <summary>
        /// LDAP root entry for _domain, built by the Domain setter. Every DirectorySearcher in this
        /// class uses it as its search root.
        /// </summary>
        private DirectoryEntry _ldapConnection;
        /// <summary>
        /// Set only by the Domain setter. It stays false until a domain passes validation and drops
        /// back to false when a later domain fails.
        /// </summary>
        private bool _isValid;

        #region Singleton related Functions

        /// <summary>
        /// Created on first access to SingletonInstanz and then returned to every caller of
        /// Instanz.
        /// </summary>
        private static AdsManager _instance;

        /// <summary>
        /// Protected, so callers obtain the shared instance through Instanz. A new instance stays
        /// unusable until Domain is assigned.
        /// </summary>
        protected AdsManager()
        {
            using (LogManager.GetTracer(Logger))
            {
                _isValid = false;
            }
        }

        protected static AdsManager SingletonInstanz
        {
            get { return _instance ?? (_instance = new AdsManager()); }
        }

        /// <summary>
        /// Assigns the domain on the shared instance and returns that same object. Calling it with
        /// another domain therefore retargets all later operations of every holder of the instance.
        /// An invalid domain leaves the instance unusable until a valid one is set.
        /// </summary>
        public static AdsManager Instanz(string domain)
        {
            SingletonInstanz.Domain = domain;
            return SingletonInstanz;
        }

        #endregion Singleton related Functions

        /// <summary>
        /// Each read builds a new domain context for the current _domain. Every caller wraps it in
        /// using, so one context serves exactly one operation.
        /// </summary>
        private PrincipalContext PrincipalContext
        {
            get { return new PrincipalContext(ContextType.Domain, _domain); }
        }


        public string Domain
        {
            get { return _domain; }

            // The new domain is stored before validation. If validation fails, _isValid becomes
            // false but the previous _ldapConnection is kept. The Contains test skips CheckDomain
            // for names already validated.
            private set
            {
                _domain = value;
                if ((!_checkedDomains.Contains(_domain)) && (!CheckDomain(_domain)))
                {
                    Logger.ErrorFormat("Es muss ein gültiger Domain-Name angegeben werden: {0}", LatestResultMessage);
                    _isValid = false;
                    return;
                }

                Logger.DebugFormat("Validierung der Domain {0} erfolgreich.", _domain);
                if (_ldapConnection == null || _ldapConnection.Path != "LDAP://" + _domain)
                {
                    _ldapConnection = new DirectoryEntry("LDAP://" + _domain);
                }
                _isValid = true;
            }
        }

        /// <summary>
        /// Static, so it holds the last message written by any instance or static method. Several
        /// success paths (RemoveGroup, membership changes, attribute writes, member collection) do
        /// not overwrite it. After a success it may therefore still hold an older text.
        /// </summary>
        public static string LatestResultMessage { get; set; }

        /// <summary>
        /// Replaces backslash, asterisk, both parentheses and NUL with a backslash and their
        /// two-digit hex code, so that a value matches literally inside an LDAP filter. For
        /// example, "a*(b" becomes "a\2a\28b". Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            var sb = new StringBuilder();
            foreach (var c in value)
            {
                switch (c)
                {
                    case '\\':
                        sb.Append("\\5c");
                        break;
                    case '*':
                        sb.Append("\\2a");
                        break;
                    case '(':
                        sb.Append("\\28");
                        break;
                    case ')':
                        sb.Append("\\29");
                        break;
                    case '\0':
                        sb.Append("\\00");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Validates a domain name in three steps: non-empty, network online, then the name check
        /// in NetworkConnectionAvailability. It stops at the first failure and leaves that
        /// failure's text in LatestResultMessage. Successful names are cached, so a repeated call
        /// returns true before any other check.
        /// </summary>
        public static bool CheckDomain(string domainName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The cache lookup comes before the empty test. A null name is safe here: HashSet
                // allows Contains(null), and only names that passed the empty check are ever
                // added.
                if (_checkedDomains.Contains(domainName))
                 return true;

                if (string.IsNullOrEmpty(domainName))
                {
                    LatestResultMessage = "Es muss ein Domain-Name angegeben werden.";
                    Logger.Debug(LatestResultMessage);
                    return false;
                }

                if (!NetworkConnectionAvailability.Instanz.IsOnline)
                {
                    LatestResultMessage = ("mivenia ADS Manager ist nicht mit dem LAN verbdunen.");
                    Logger.Debug(LatestResultMessage);
                    return false;
                }
            
                string errorMessage;
                if (!NetworkConnectionAvailability.CheckDomainName(domainName, out errorMessage)) 
                {
                    LatestResultMessage = errorMessage;
                    Logger.Debug(LatestResultMessage);
                    return false;
                }

                // Reached only after all three checks passed, so the cache never holds an
                // unchecked name.
                _checkedDomains.Add(domainName);
                LatestResultMessage = (string.Format("Die Domain {0} ist gültig.", domainName));
                Logger.Debug(LatestResultMessage);
                return true;
            }
        }

        /// <summary>
        /// Query by example: a GroupPrincipal template with only Name set, of which FindOne returns
        /// the first match. False covers a missing group, an invalid instance and a search error
        /// alike; only the last two write LatestResultMessage.
        /// </summary>
        public bool GroupExists(string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }

                
                    try
                    {
                    // Initialisiert den Verzeichnisdienst
                    using (var principalContext = PrincipalContext)
                    {
                        var group = new GroupPrincipal(principalContext) { Name = groupName };
                        using (var ps = new PrincipalSearcher(group))
                        {
                            var foundGrp = ps.FindOne();
                            return (foundGrp != null);
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in GroupExists: {0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }

                return false;
            }
        }

        /// <summary>
        /// Defaults to an empty description and global scope.
        /// </summary>
        public bool CreateGroup(string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                return CreateGroup(groupName, string.Empty, GroupScope.Global);
            }
        }

        /// <summary>
        /// Defaults to global scope.
        /// </summary>
        public bool CreateGroup(string groupName, string description)
        {
            using (LogManager.GetTracer(Logger))
            {
                return CreateGroup(groupName, description, GroupScope.Global);
            }
        }

        /// <summary>
        /// Checks run in order: validity, name, existence. An existing group returns false with an
        /// info-level log rather than an error. Otherwise a new group is created with the given
        /// scope, gets the description only when it is non-empty, and is saved.
        /// </summary>
        public bool CreateGroup(string groupName, string description, GroupScope scope)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(groupName))
                {
                    LatestResultMessage = ("Es wurde kein Gruppen-Name angegeben.");
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                // This existence check is a separate directory search made before the creation
                // context is opened.
                if (GroupExists(groupName))
                {
                    LatestResultMessage = (string.Format("Die Gruppe {0} existiert bereits.", groupName));
                    Logger.InfoFormat(LatestResultMessage);
                    return false;
                }
                try
                {
                    // Initialisiert den Verzeichnisdienst
                    using (var principalContext = PrincipalContext)
                    {
                        // Erzeugt ein neues Gruppen-Objekt
                        var result = new GroupPrincipal(principalContext, groupName);
                        result.GroupScope = scope;
                        if (!string.IsNullOrEmpty(description))
                        {
                            result.Description = description;
                        }
                        // Save writes the new group object to the directory.
                        result.Save();

                        LatestResultMessage =
                            (string.Format("Gruppe {0} wurde erfolgreich erzeugt mit Beschreibung {1} und Scope {2}.",
                                           groupName, description, scope));
                        Logger.Info(LatestResultMessage);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in CreateGroup: {0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }

                return false;
            }
        }

        /// <summary>
        /// The out values get their defaults before any check. Every false return therefore yields
        /// an empty description and Local scope. The group is searched twice: once by GroupExists
        /// and once by FindByIdentity.
        /// </summary>
        public bool GetGroupProperties(string groupName, out string description, out GroupScope scope)
        {
            using (LogManager.GetTracer(Logger))
            {
                description = string.Empty;
                scope = GroupScope.Local;

                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(groupName))
                {
                    LatestResultMessage = ("Es wurde kein Gruppen-Name angegeben.");
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (!GroupExists(groupName))
                {
                    LatestResultMessage = (string.Format("Die Gruppe {0} existiert nicht.", groupName));
                    Logger.InfoFormat(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (var principalContext = PrincipalContext)
                    {
                        // Looked up by name identity. The scope is copied only when the directory
                        // reports one; otherwise the Local default stays.
                        var foundGrp = GroupPrincipal.FindByIdentity(principalContext, IdentityType.Name, groupName);
                        if (foundGrp != null)
                        {
                            description = foundGrp.Description;
                            if (foundGrp.GroupScope.HasValue)
                            {
                                scope = foundGrp.GroupScope.Value;
                            }
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in GetGroupProperties: {0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                // Reached after an exception, or when FindByIdentity finds nothing although
                // GroupExists reported the group.
                return false;
            }
        }

        /// <summary>
        /// Same guard sequence as GetGroupProperties, followed by Delete. A successful deletion is
        /// only logged and does not update LatestResultMessage.
        /// </summary>
        public bool RemoveGroup(string groupName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(groupName))
                {
                    LatestResultMessage = ("Es wurde kein Gruppen-Name angegeben.");
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (!GroupExists(groupName))
                {
                    LatestResultMessage = (string.Format("Die Gruppe {0} existiert nicht.", groupName));
                    Logger.InfoFormat(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (var principalContext = PrincipalContext)
                    {
                        var foundGrp = GroupPrincipal.FindByIdentity(principalContext, IdentityType.Name, groupName);
                        if (foundGrp != null)
                        {
                            foundGrp.Delete();
                            Logger.InfoFormat("Gruppe {0} wurde erfolgreich gelöscht.", groupName);
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in RemoveGroup: {0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }

        /// <summary>
        /// A null or empty description leaves the attribute untouched, yet Save still runs and true
        /// is returned. This method therefore cannot clear a description.
        /// </summary>
        public bool UpdateGroupProperties(string groupName, string description)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(groupName))
                {
                    LatestResultMessage = ("Es wurde kein Gruppen-Name angegeben.");
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (!GroupExists(groupName))
                {
                    LatestResultMessage = (string.Format("Die Gruppe {0} existiert nicht.", groupName));
                    Logger.InfoFormat(LatestResultMessage);
                    return false;
                }
                try
                {
                    using (var principalContext = PrincipalContext)
                    {
                        var foundGrp = GroupPrincipal.FindByIdentity(principalContext, IdentityType.Name, groupName);
                        if (foundGrp != null)
                        {
                            if (!string.IsNullOrEmpty(description))
                            {
                                foundGrp.Description = description;
                            }
                            foundGrp.Save();

                            LatestResultMessage =
                                (string.Format("Gruppe {0} wurde erfolgreich aktualisiert mit Beschreibung {1}.",
                                               groupName, description));
                            Logger.Info(LatestResultMessage);
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in UpdateGroupProperties: {0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }

        /// <summary>
        /// Entry point for recursive member expansion. It clears both run sets, walks the group
        /// tree and returns a sorted copy of the logins. The result is empty for a missing group,
        /// an invalid instance or an error; the helper reports these only through
        /// LatestResultMessage and the log.
        /// </summary>
        public List<string> GetGroupLogins(string group)
        {
            using (LogManager.GetTracer(Logger))
            {
                _searchedGroups.Clear();
                _foundUsers.Clear();

                GetGroupLoginsInternal(group);

                var ret = new List<string>();
                foreach (var user in _foundUsers)
                {
                    ret.Add(user);
                }
                // Sorting with the default string comparer gives an order that does not depend on
                // how the HashSet iterates.
                ret.Sort();
                return ret;
            }
        }

        private void GetGroupLoginsInternal(string group)
        {
            using (LogManager.GetTracer(Logger))
            {
                GetGroupLoginsInternal(group, string.Empty);
            }
        }

        /// <summary>
        /// Adds the login of each user member of the group whose login starts with prefix
        /// (case-insensitive; an empty prefix accepts all users). It descends into nested groups
        /// with the same prefix. Group names themselves are never filtered by the prefix.
        /// </summary>
        private void GetGroupLoginsInternal(string group, string prefix)
        {
            using (LogManager.GetTracer(Logger))
            {
                //optimization: do not search any group twice
                if (_searchedGroups.Contains(group))
                {
                    return;
                }
                Logger.DebugFormat("GetGroupLogins zu {0}", group);
                // The group is marked as searched before the validity and empty checks. An
                // unusable name is therefore attempted only once per run.
                _searchedGroups.Add(group);
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Debug(LatestResultMessage);
                    return;
                }
                if (string.IsNullOrEmpty(group))
                {
                    LatestResultMessage = ("Es wurde kein Gruppen-Name angegeben");
                    Logger.Debug(LatestResultMessage);
                    return;
                }

                try
                {
                    // Initialisiert den Verzeichnisdienst
                    using (var directorySearcher = new DirectorySearcher(_ldapConnection))
                    {
                        // Einrichtung des LDAP-Filters, der festlegt was wir im Verzeichnisdienst suchen wollen
                        var ldapFilter = string.Format("(&(objectClass=group)(cn={0}))", EscapeLdapFilterValue(group));
                        // The group name is escaped before it goes into the filter. For example,
                        // "Team (A)" gives "(&(objectClass=group)(cn=Team \28A\29))".
                        Logger.DebugFormat("Verwende Filter {0}", ldapFilter);
                        directorySearcher.Filter = ldapFilter;

                        // Durchsucht das Verzeichnis nach allen Gruppen mit dem gewünschten Namen
                        using (var searchResults = directorySearcher.FindAll())
                        // Durchsucht alle Mitglieder der gewünschten Gruppe
                        foreach (SearchResult result in searchResults)
                        {
                            foreach (string propertyItem in result.Properties["member"])
                            {
                                using (
                                    var de =
                                        new DirectoryEntry(string.Format("LDAP://{0}/{1}", _domain, propertyItem)))
                                {
                                    string login;
                                    try
                                    {
                                        // The "as string" cast yields null when the attribute is
                                        // absent or not a string. Such members are skipped a few
                                        // lines below.
                                        login = de.Properties["sAMAccountName"].Value as string;
                                    }
                                    catch (Exception)
                                    {
                                        login = de.Path.Substring(0, de.Path.IndexOf(','))
                                                .Replace(string.Format("LDAP://{0}/CN=", _domain),string.Empty);
                                    }
                                    if (login == null)
                                        continue;
                                    // A nested group recurses with the name just read and the same
                                    // prefix. That name is then used as the cn value in the nested
                                    // search, and _searchedGroups stops repeats.
                                    if (de.SchemaClassName.Equals("group",StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        //recursion ...
                                        GetGroupLoginsInternal(login, prefix);
                                    }
                                    if (de.SchemaClassName.Equals("user",
                                                                  StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // The prefix test applies to user logins only, after the
                                        // class check.
                                        if (!string.IsNullOrEmpty(prefix) && !login.StartsWith(prefix,StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            continue;
                                        }
                                        _foundUsers.Add(login);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any directory error ends the expansion of this group but keeps the users
                    // already added. A nested call catches its own errors, so the parent group
                    // continues with its remaining members.
                    LatestResultMessage = (
                        string.Format("Fehler in GetGroupLoginsInternal(group={0}, prefix={1} -> {2}",
                                                                 group, prefix, e.Message));
                    Logger.Error(LatestResultMessage);
                }
            }
        }

        /// <summary>
        /// Expands every group whose Name starts with groupPrefix (case-insensitive under the
        /// current culture; null or empty takes all groups). It keeps only logins starting with
        /// loginPrefix. The run sets are cleared once, so users and groups are deduplicated across
        /// all matched groups. The sorted result includes users found before any error.
        /// </summary>
        public IEnumerable<string> GetGroupLoginsForPrefix(string groupPrefix, string loginPrefix)
        {
            using (LogManager.GetTracer(Logger))
            {
                _searchedGroups.Clear();
                _foundUsers.Clear();
                var ret = new List<string>();
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return ret;
                }

                try
                {
                    // Initialisiert den Verzeichnisdienst
                    using (var principalContext = PrincipalContext)
                    {
                        // A GroupPrincipal template with no properties set matches every group in
                        // the domain.
                        using (var group = new GroupPrincipal(principalContext))
                        {
                            using (var searcher = new PrincipalSearcher(group))
                            {
                                using (var results = searcher.FindAll())
                                foreach (Principal result in results)
                                using (result)
                                {
                                    // The Name is read from the underlying DirectoryEntry.
                                    // Principals not backed by one are skipped.
                                    var de = result.GetUnderlyingObject() as DirectoryEntry;
                                    if (de != null)
                                    {
                                        var groupName = de.Properties["Name"].Value.ToString();
                                        if (string.IsNullOrEmpty(groupPrefix) ||
                                            groupName.StartsWith(groupPrefix,
                                                                 StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            // Calls the helper directly instead of GetGroupLogins,
                                            // so the sets cleared above are not reset between
                                            // groups.
                                            GetGroupLoginsInternal(groupName, loginPrefix);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in GetGroupLoginsForPrefix: {0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                // Runs after the try/catch, so logins gathered before a listing error are still
                // returned.
                foreach (var user in _foundUsers)
                {
                    ret.Add(user);
                }
                ret.Sort();
                return ret;
            }
        }

        /// <summary>
        /// Lists distinct group names starting with prefixName (case-insensitive, current culture),
        /// in directory order and unsorted. An empty prefix matches every group. A null prefix
        /// makes StartsWith throw on the first group, which is caught, so the result is empty.
        /// </summary>
        public IEnumerable<string> GetGroupsForPrefix(string prefixName)
        {
            using (LogManager.GetTracer(Logger))
            {
                var foundGroups = new List<string>();
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return foundGroups;
                }

                try
                {
                    // Initialisiert den Verzeichnisdienst
                    using (var principalContext = PrincipalContext)
                    {
                        using (var group = new GroupPrincipal(principalContext))
                        {
                            using (var searcher = new PrincipalSearcher(group))
                            {
                                using (var results = searcher.FindAll())
                                foreach (Principal result in results)
                                using (result)
                                {
                                    var de = result.GetUnderlyingObject() as DirectoryEntry;
                                    if (de != null)
                                    {
                                        var groupName = de.Properties["Name"].Value.ToString();
                                        if (groupName.StartsWith(prefixName,StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            // The duplicate check is a linear List.Contains per
                                            // name, so it costs more as the number of matching
                                            // groups grows.
                                            if (!foundGroups.Contains(groupName))
                                                foundGroups.Add(groupName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in GetGroupsForPrefix: {0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                return foundGroups;
            }

        }


        /// <summary>
        /// Works in two phases. First it collects all distinct group names. Then, for each name, it
        /// reads the attribute named by DlgAdsManager.PropertiesSignatureGroupAttribute and keeps
        /// the groups whose value passes core.PermissionSignature.IsSignatureValid. The second
        /// phase makes one directory search per group. An exception in either phase ends the method
        /// with the groups accepted so far.
        /// </summary>
        public IEnumerable<string> GetMiveniaGroups()
        {
            using (LogManager.GetTracer(Logger))
            {
                var allGroups = new List<string>();
                var foundGroups = new List<string>();
                
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return foundGroups;
                }

                try
                {
                    // Initialisiert den Verzeichnisdienst
                    using (var principalContext = PrincipalContext)
                    {
                        using (var group = new GroupPrincipal(principalContext))
                        {
                            using (var searcher = new PrincipalSearcher(group))
                            {
                                using (var results = searcher.FindAll())
                                foreach (Principal result in results)
                                using (result)
                                {
                                    var de = result.GetUnderlyingObject() as DirectoryEntry;
                                    if (de != null)
                                    {
                                        var groupName = de.Properties["Name"].Value.ToString();
                                        if (!allGroups.Contains(groupName))
                                            allGroups.Add(groupName);
                                    }
                                }
                            }
                        }
                    }

                    foreach (var grp in allGroups)
                    {
                        string signature;
                        // ReadGroupAttribute returns true for any group it finds, even one without
                        // the attribute. In that case a null signature is passed on to the
                        // validator.
                        if (ReadGroupAttribute(grp,
                                                DlgAdsManager.PropertiesSignatureGroupAttribute,
                                                out signature))
                        {
                            if (core.PermissionSignature.IsSignatureValid(signature))
                            {
                                foundGroups.Add(grp);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in GetMiveniaGroups: {0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                return foundGroups;
            }
        }

        /// <summary>
        /// Finds the user by sAMAccountName, binds to its entry, replaces the attribute value and
        /// commits. It returns false for an invalid instance, an empty login or attribute name, an
        /// unknown user, or an error.
        /// </summary>
        public bool WriteUsersAttribute(string login, string attributeName, string newValue)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(attributeName))
                {
                    LatestResultMessage = (string.Format("User:'{0}', Attrbut:'{1}' setzen fehlgeschlagen.", login,
                                                         attributeName));
                    Logger.Warn(LatestResultMessage);
                    return false;
                }

                try
                {
                    // Initialisiert den Verzeichnisdienst

                    // Initialisiert den Replikationsteilnehmer (DSA), d.h. den Domänencontroller
                    using (var directorySearcher = new DirectorySearcher(_ldapConnection))
                    {
                        // Einrichtung des LDAP-Filters, der festlegt was wir im Verzeichnisdienst suchen wollen
                        directorySearcher.Filter = ("(sAMAccountName=" + EscapeLdapFilterValue(login) + ")");
                        // Limits what the search result loads. The write itself goes through the
                        // entry obtained from GetDirectoryEntry.
                        directorySearcher.PropertiesToLoad.Add(attributeName);
                        // Durchsucht das Verzeichnis und sucht nach Übereinstimmungen des Filters
                        var result = directorySearcher.FindOne();

                        // liest den gewünschten Wert aus
                        if (result != null)
                        {
                            using (var userEntry = result.GetDirectoryEntry())
                            {
                                userEntry.Properties[attributeName].Value = newValue;
                                // CommitChanges sends the cached change to the directory; without
                                // it the new value would not be stored.
                                userEntry.CommitChanges();
                            }
                            Logger.InfoFormat("Attribute {0} von User:'{1} mit '{2}' erfolgreich aktualisiert.",
                                              attributeName, login, newValue);
                            return true;
                        }
                        LatestResultMessage = (string.Format("User:'{0}' nicht gefunden.", login));
                        Logger.Warn(LatestResultMessage);
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in WriteUsersAttribute:{0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }

        /// <summary>
        /// An iterator, so its body runs only when the result is enumerated. The validity check and
        /// the first load therefore happen at enumeration, not at property access. The names come
        /// from the single group entry the search returns first, not from the schema, so they
        /// reflect that entry's attributes.
        /// </summary>
        public IEnumerable<string> GroupAttributes
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    if (!_isValid)
                    {
                        LatestResultMessage = (ManagerNotInitialized);
                        Logger.Error(LatestResultMessage);
                    }
                    else if (_cachedAttributes.Count == 0)
                    {
                        try
                        {
                            // Initialisiert den Verzeichnisdienst
                            // Initialisiert den Replikationsteilnehmer (DSA), d.h. den Domänencontroller
                            var directorySearcher = new DirectorySearcher(_ldapConnection)
                            {
                                Filter = "(&(objectClass=group))",
                            };
                            var result = directorySearcher.FindOne();
                            directorySearcher.Dispose();
                            // Durchsucht das Verzeichnis und sucht nach Übereinstimmungen des Filters
                            // liest den gewünschten Wert aus
                            if (result != null)
                            {
                                using (var de = result.GetDirectoryEntry())
                                {
                                    foreach (var propName in de.Properties.PropertyNames)
                                    {
                                        _cachedAttributes.Add(propName.ToString());
                                    }
                                }
                            }
                            else
                            {
                                LatestResultMessage = (string.Format("keine Gruppe gefunden"));
                                Logger.Warn(LatestResultMessage);
                            }
                        }
                        catch (Exception e)
                        {
                            LatestResultMessage = (string.Format("Fehler in WriteGroupAttribute:{0}", e.Message));
                            Logger.Error(LatestResultMessage);
                        }
                    }
                    // Yields the cache whether it was just filled, filled earlier, or left empty
                    // after a failure. On an invalid instance it still yields anything cached
                    // before.
                    foreach (var s in _cachedAttributes)
                    {
                        yield return s;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the group by any identity type and removes the user, matched by sAMAccountName, if
        /// present, then saves. It also returns true when the user was not a member. False means an
        /// invalid instance, an empty group name, a missing group or an error.
        /// </summary>
        public bool RemoveUserFromGroup(string userLogin, string groupName)
        {
            if (!_isValid)
            {
                LatestResultMessage = (ManagerNotInitialized);
                Logger.Error(LatestResultMessage);
                return false;
            }
            if (string.IsNullOrEmpty(groupName))
            {
                LatestResultMessage = ("Es wurde kein Gruppen-Name angegeben.");
                Logger.Error(LatestResultMessage);
                return false;
            }
            try
            {
                // Initialisiert den Verzeichnisdienst
                // Initialisiert den Replikationsteilnehmer (DSA), d.h. den Domänencontroller
                using (var principalContext = PrincipalContext)
                {
                    var foundGrp = GroupPrincipal.FindByIdentity(principalContext, groupName);
                    if (foundGrp != null)
                    {
                        if (foundGrp.Members.Contains(principalContext,IdentityType.SamAccountName,userLogin))
                        {
                            foundGrp.Members.Remove(principalContext, IdentityType.SamAccountName, userLogin);
                            foundGrp.Save();
                            Logger.InfoFormat("Der User {0} wurde erfolgreich aus der Gruppe {1} entfernt.", userLogin, groupName);
                        }
                        else
                        {
                            Logger.InfoFormat("Der User {0} ist nicht in der Gruppe {1} enthalten.", userLogin, groupName);
                        }
                        return true;
                    }
                    LatestResultMessage = (string.Format("Gruppe:'{0}' nicht gefunden.", groupName));
                    Logger.Warn(LatestResultMessage);
                }
            }
            catch (Exception e)
            {
                LatestResultMessage = (string.Format("Fehler in RemoveUserFromGroup:{0}", e.Message));
                Logger.Error(LatestResultMessage);
            }
            return false;
        }

        /// <summary>
        /// Mirror of RemoveUserFromGroup: adds the user only when not yet a member and saves. It
        /// returns true in both cases.
        /// </summary>
        public bool AddUserToGroup(string userLogin, string groupName)
        {
            if (!_isValid)
            {
                LatestResultMessage = (ManagerNotInitialized);
                Logger.Error(LatestResultMessage);
                return false;
            }
            if (string.IsNullOrEmpty(groupName))
            {
                LatestResultMessage = ("Es wurde kein Gruppen-Name angegeben.");
                Logger.Error(LatestResultMessage);
                return false;
            }
            try
            {
                using (var principalContext = PrincipalContext)
                {
                    var foundGrp = GroupPrincipal.FindByIdentity(principalContext, groupName);
                    if (foundGrp != null)
                    {
                        if (!foundGrp.Members.Contains(principalContext, IdentityType.SamAccountName, userLogin))
                        {
                            foundGrp.Members.Add(principalContext, IdentityType.SamAccountName, userLogin);
                            foundGrp.Save();
                            Logger.InfoFormat("Der User {0} wurde erfolgreich in die Gruppe {1} aufgenommen.", userLogin, groupName);
                        }
                        else
                        {
                            Logger.InfoFormat("Der User {0} ist bereits in der Gruppe {1}.", userLogin, groupName);
                        }
                        
                        return true;
                    }
                    LatestResultMessage = (string.Format("Gruppe:'{0}' nicht gefunden.", groupName));
                    Logger.Warn(LatestResultMessage);
                }
            }
            catch (Exception e)
            {
                LatestResultMessage = (string.Format("Fehler in AddUserToGroup:{0}", e.Message));
                Logger.Error(LatestResultMessage);
            }
            return false;
        }

        /// <summary>
        /// Enumerating GroupAttributes triggers its one-time load. The comparison is string.Equals,
        /// which is ordinal and case-sensitive, so "Description" does not match "description".
        /// </summary>
        public bool CheckGroupAttribute(string attribut)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }

                foreach (var s in GroupAttributes)
                {
                    if (s.Equals(attribut))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Same flow as WriteUsersAttribute, but the target is found by CN among objects of class
        /// group.
        /// </summary>
        public bool WriteGroupAttribute(string groupName, string attributeName, string newValue)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(groupName) || string.IsNullOrEmpty(attributeName))
                {
                    LatestResultMessage = (
                        string.Format("WriteGroupAttribute Gruppe:'{0}', Attrbut:'{1}' - fehlgeschlagen.", groupName,
                                      attributeName));
                    Logger.Warn(LatestResultMessage);
                    return false;
                }

                try
                {
                    // Initialisiert den Verzeichnisdienst
                    // Initialisiert den Replikationsteilnehmer (DSA), d.h. den Domänencontroller
                    using (var directorySearcher = new DirectorySearcher(_ldapConnection))
                    {
                        // Einrichtung des LDAP-Filters, der festlegt was wir im Verzeichnisdienst suchen wollen
                        directorySearcher.Filter = ("(&(objectClass=group)(CN=" + EscapeLdapFilterValue(groupName) + "))");
                        directorySearcher.PropertiesToLoad.Add(attributeName);

                        // Durchsucht das Verzeichnis und sucht nach Übereinstimmungen des Filters
                        var result = directorySearcher.FindOne();
                        // liest den gewünschten Wert aus
                        if (result != null)
                        {
                            using (var groupEntry = result.GetDirectoryEntry())
                            {
                                groupEntry.Properties[attributeName].Value = newValue;
                                groupEntry.CommitChanges();
                            }
                            Logger.InfoFormat("Attribut {0} wurde erfolgreich der Gruppe:'{1} mit Wert:'{2}' zugeordnet.",
                                              attributeName, groupName, newValue);
                            return true;
                        }
                        LatestResultMessage = (string.Format("Gruppe:'{0}' nicht gefunden.", groupName));
                        Logger.Warn(LatestResultMessage);
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in WriteGroupAttribute:{0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }


        /// <summary>
        /// Returns the attribute value as a string. It returns an empty string for an invalid
        /// instance, empty input, an unknown user or an error. A found user without the attribute,
        /// or with a non-string value, yields null, so callers test the result with IsNullOrEmpty.
        /// </summary>
        public string ReadUsersAttribute(string login, string attributeName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return string.Empty;
                }
                if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(attributeName))
                {
                    LatestResultMessage = (
                        string.Format("ReadUsersAttribute User:'{0}', Attrbut:'{1}' - fehlgeschlagen.", login,
                                      attributeName));
                    Logger.Warn(LatestResultMessage);
                    return string.Empty;
                }
                try
                {
                    // Initialisiert den Verzeichnisdienst
                    // Initialisiert den Replikationsteilnehmer (DSA), d.h. den Domänencontroller
                    using (var directorySearcher = new DirectorySearcher(_ldapConnection))
                    {
                        // Einrichtung des LDAP-Filters, der festlegt was wir im Verzeichnisdienst suchen wollen
                        directorySearcher.Filter = ("(sAMAccountName=" + EscapeLdapFilterValue(login) + ")");
                        directorySearcher.PropertiesToLoad.Add(attributeName);

                        // Durchsucht das Verzeichnis und sucht nach Übereinstimmungen des Filters
                        var result = directorySearcher.FindOne();
                        // liest den gewünschten Wert aus
                        if (result != null)
                        {
                            string val;
                            using (var userEntry = result.GetDirectoryEntry())
                            {
                                 val = userEntry.Properties[attributeName].Value as string;
                            }
                            Logger.DebugFormat("ADS Attribut {0} von User '{1} mit Wert '{2}' gelesen", attributeName,
                                               login, val);
                            return val;
                        }
                        LatestResultMessage = (string.Format("ReadUsersAttribute User:'{0}' nicht gefunden.", login));
                        Logger.Warn(LatestResultMessage);
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in ReadUsersAttribute:{0}", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds "login: given surname mail" from three separate user lookups. For example, login
        /// "abc" with givenName "A", sn "B" and mail "m" gives "abc: A B m". When all three values
        /// are empty or missing, the trimmed login alone is returned. GetLoginFromExtendUser
        /// reverses this format.
        /// </summary>
        public string ExtendUserLogin(string login)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return string.Empty;
                }
                if (string.IsNullOrEmpty(login))
                {
                    LatestResultMessage = (string.Format("ExtendUserLogin with empty User."));
                    Logger.Warn(LatestResultMessage);
                    return string.Empty;
                }

                // Goes through Instanz(_domain), which reruns the Domain setter on the shared
                // instance with this instance's domain and reads through that instance. The
                // validation is cached, so no network check repeats.
                var vorName = Instanz(_domain).ReadUsersAttribute(login, "givenName");
                var nachName = Instanz(_domain).ReadUsersAttribute(login, "sn");
                var email = Instanz(_domain).ReadUsersAttribute(login, "mail");
                if (string.IsNullOrEmpty(vorName) && string.IsNullOrEmpty(nachName) && string.IsNullOrEmpty(email))
                {
                    return login.Trim();
                }

                // The login is not trimmed on this path, unlike the return above. Missing parts
                // leave extra spaces in the text.
                return string.Format("{0}: {1} {2} {3}", login, vorName, nachName, email);
            }
        }

        /// <summary>
        /// The out values are empty on false. True is returned once the login is non-empty, even if
        /// the user is not found; the names are then empty or null.
        /// </summary>
        public bool GetNameForLogin(string login, out string vorName, out string nachName)
        {
            using (LogManager.GetTracer(Logger))
            {
                nachName = vorName = string.Empty;
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(login))
                {
                    LatestResultMessage = (string.Format("GetNameForLogin with empty User."));
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                vorName = Instanz(_domain).ReadUsersAttribute(login, "givenName");
                nachName = Instanz(_domain).ReadUsersAttribute(login, "sn");
                return true;
            }
        }

        /// <summary>
        /// Same as GetNameForLogin, plus the mail attribute read through a third lookup.
        /// </summary>
        public bool GetNameAndMailForLogin(string login, out string vorName, out string nachName, out string email)
        {
            using (LogManager.GetTracer(Logger))
            {
                email = nachName = vorName = string.Empty;
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(login))
                {
                    LatestResultMessage = (string.Format("GetNameForLogin with empty User."));
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                vorName = Instanz(_domain).ReadUsersAttribute(login, "givenName");
                nachName = Instanz(_domain).ReadUsersAttribute(login, "sn");
                email = Instanz(_domain).ReadUsersAttribute(login, "mail");
                return true;
            }
        }

        /// <summary>
        /// Inverse of ExtendUserLogin: returns the text before the first colon, trimmed, so "abc: A
        /// B m" becomes "abc". Without a colon the whole string is returned trimmed. It needs no
        /// directory access. A login that itself contains a colon is cut at that colon.
        /// </summary>
        public static string GetLoginFromExtendUser(string extendedLogin)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(extendedLogin))
                {
                    Logger.Warn("Kein extended login angegeben.");
                    return string.Empty;
                }

                if (!extendedLogin.Contains(":"))
                    return extendedLogin.Trim();
                var arr = extendedLogin.Split(':');
                return arr[0].Trim();
            }
        }

        /// <summary>
        /// Finds the group by CN and reads the attribute as a string into val. It returns true as
        /// soon as the group is found, even if val ends up null because the attribute is missing or
        /// not a string. On every false return, val stays empty.
        /// </summary>
        public bool ReadGroupAttribute(string groupName, string attributeName, out string val)
        {
            using (LogManager.GetTracer(Logger))
            {
                val = string.Empty;
                if (!_isValid)
                {
                    LatestResultMessage = (ManagerNotInitialized);
                    Logger.Error(LatestResultMessage);
                    return false;
                }
                if (string.IsNullOrEmpty(groupName) || string.IsNullOrEmpty(attributeName))
                {
                    LatestResultMessage = (
                        string.Format("ReadGroupAttribute Gruppe:'{0}', Attrbut:'{1}' - fehlgeschlagen.", groupName,
                                      attributeName));
                    Logger.Warn(LatestResultMessage);
                    return false;
                }
                try
                {
                    // Initialisiert den Verzeichnisdienst
                    // Initialisiert den Replikationsteilnehmer (DSA), d.h. den Domänencontroller
                    using (var directorySearcher = new DirectorySearcher(_ldapConnection))
                    {
                        // Einrichtung des LDAP-Filters, der festlegt was wir im Verzeichnisdienst suchen wollen
                        directorySearcher.Filter = ("(&(objectClass=group)(CN=" + EscapeLdapFilterValue(groupName) + "))");
                        directorySearcher.PropertiesToLoad.Add(attributeName);

                        // Durchsucht das Verzeichnis und sucht nach Übereinstimmungen des Filters
                        var result = directorySearcher.FindOne();
                        // liest den gewünschten Wert aus
                        if (result != null)
                        {
                            using (var groupEntry = result.GetDirectoryEntry())
                            {
                                val = groupEntry.Properties[attributeName].Value as string;
                                Logger.DebugFormat("Attribut {0} der Group '{1} mit Wert '{2}' gelesen", attributeName, groupName,
                                                   val);
                            }
                            return true;
                        }
                        LatestResultMessage = (string.Format("Gruppe:'{0}' nicht gefunden.", groupName));
                        Logger.Warn(LatestResultMessage);
                    }
                }
                catch (Exception e)
                {
                    LatestResultMessage = (string.Format("Fehler in ReadUsersAttribute:{0}.", e.Message));
                    Logger.Error(LatestResultMessage);
                }
                return false;
            }
        }
    }
}
