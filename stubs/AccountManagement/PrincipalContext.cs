// Stand-in for the framework assembly System.DirectoryServices.AccountManagement, which Mono
// lacks: the context and enums soltaLio's AdsManager uses, working for real through Mono's
// System.DirectoryServices against an LDAP server (here stubs/ldap's slapd).
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain
    }

    public enum IdentityType
    {
        SamAccountName,
        Name
    }

    public enum GroupScope
    {
        Local,
        Global,
        Universal
    }

    /// <summary>The LDAP server named in the constructor, rooted at LDAP://name; entries are bound as LDAP://name/DN
    /// (Mono binds no server-less path).</summary>
    public class PrincipalContext : IDisposable
    {
        private readonly string _name;
        private readonly string _namingContext;

        public PrincipalContext(ContextType contextType, string name)
        {
            _name = name;
            // Mono cannot bind LDAP://name/rootDSE, but a base search on the root reads the root DSE.
            using (var root = new DirectoryEntry("LDAP://" + name))
            using (var searcher = new DirectorySearcher(root, "(objectClass=*)", new[] { "namingContexts" }, SearchScope.Base))
            {
                var result = searcher.FindOne();
                if (result == null || result.Properties["namingContexts"].Count == 0)
                {
                    throw new InvalidOperationException("The server " + name + " reports no naming context.");
                }
                _namingContext = (string)result.Properties["namingContexts"][0];
            }
        }

        /// <summary>Where new principals are created.</summary>
        internal string UsersContainer
        {
            get { return "CN=Users," + _namingContext; }
        }

        public void Dispose()
        {
        }

        internal DirectoryEntry Bind(string dn)
        {
            return new DirectoryEntry("LDAP://" + _name + "/" + dn);
        }

        /// <summary>DNs of the entries below the naming context that match the filter.</summary>
        internal List<string> FindDns(string filter)
        {
            var dns = new List<string>();
            using (var root = Bind(_namingContext))
            using (var searcher = new DirectorySearcher(root, filter, new[] { "cn" }, SearchScope.Subtree))
            using (var results = searcher.FindAll())
            {
                foreach (SearchResult result in results)
                {
                    dns.Add(DnOf(result.Path));
                }
            }
            return dns;
        }

        /// <summary>The DN of the first entry of the object class that matches the identity filter, or null.</summary>
        internal string FindDn(string objectClass, string identityFilter)
        {
            var dns = FindDns("(&(objectClass=" + objectClass + ")" + identityFilter + ")");
            return dns.Count > 0 ? dns[0] : null;
        }

        internal static string IdentityFilter(IdentityType identityType, string value)
        {
            var v = Escape(value);
            return identityType == IdentityType.SamAccountName ? "(sAMAccountName=" + v + ")" : "(|(name=" + v + ")(cn=" + v + "))";
        }

        /// <summary>A filter value escaped as in RFC 4515.</summary>
        internal static string Escape(string value)
        {
            return Regex.Replace(value ?? string.Empty, @"[\\*()\x00]", m => string.Format("\\{0:x2}", (int)m.Value[0]));
        }

        /// <summary>An RDN value escaped as in RFC 4514: specials anywhere, '#' or ' ' first, ' ' last.</summary>
        internal static string EscapeRdn(string value)
        {
            return Regex.Replace(value, @"[,+""\\<>;=]|^[# ]| \z", @"\$0");
        }

        /// <summary>The DN in a path like ldap://server[:port]/DN, as Mono's SearchResult.Path gives it.</summary>
        internal static string DnOf(string path)
        {
            var scheme = path.IndexOf("://", StringComparison.Ordinal);
            var slash = path.IndexOf('/', scheme < 0 ? 0 : scheme + 3);
            return slash < 0 ? path : path.Substring(slash + 1);
        }
    }
}
