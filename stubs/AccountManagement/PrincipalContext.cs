// Stand-in for the framework assembly System.DirectoryServices.AccountManagement, which Mono
// lacks: the context, enums and exceptions soltaLio's AdsManager uses, working for real
// through Mono's System.DirectoryServices against an LDAP server (here stubs/ldap's slapd).
using System.Collections.Generic;
using System.Text;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine,
        Domain,
        ApplicationDirectory
    }

    public enum IdentityType
    {
        SamAccountName,
        Name,
        UserPrincipalName,
        DistinguishedName,
        Sid,
        Guid
    }

    public enum GroupScope
    {
        Local,
        Global,
        Universal
    }

    public class PrincipalException : Exception
    {
        public PrincipalException(string message) : base(message)
        {
        }
    }

    public class NoMatchingPrincipalException : PrincipalException
    {
        public NoMatchingPrincipalException(string message) : base(message)
        {
        }
    }

    public class PrincipalExistsException : PrincipalException
    {
        public PrincipalExistsException(string message) : base(message)
        {
        }
    }

    /// <summary>The LDAP server <see cref="Name"/>, rooted at LDAP://Name; entries are bound as LDAP://Name/DN
    /// (Mono binds no server-less path).</summary>
    public class PrincipalContext : IDisposable
    {
        private readonly string _namingContext;

        public PrincipalContext(ContextType contextType, string name)
        {
            if (contextType == ContextType.Machine)
            {
                throw new NotSupportedException("Only directory contexts are supported by this stand-in.");
            }
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("The name of the LDAP server is required.", "name");
            }
            ContextType = contextType;
            Name = name;
            // Mono cannot bind LDAP://name/rootDSE, but a base search on the root reads the root DSE.
            using (var root = new DirectoryEntry("LDAP://" + name))
            using (var searcher = new DirectorySearcher(root, "(objectClass=*)", new[] { "namingContexts" }, SearchScope.Base))
            {
                var result = searcher.FindOne();
                if (result == null || result.Properties["namingContexts"].Count == 0)
                {
                    throw new PrincipalException("The server " + name + " reports no naming context.");
                }
                _namingContext = (string)result.Properties["namingContexts"][0];
            }
        }

        public ContextType ContextType { get; private set; }

        public string Name { get; private set; }

        public string ConnectedServer
        {
            get { return Name; }
        }

        public string Container
        {
            get { return _namingContext; }
        }

        public void Dispose()
        {
        }

        internal DirectoryEntry Bind(string dn)
        {
            return new DirectoryEntry("LDAP://" + Name + "/" + dn);
        }

        /// <summary>DNs of the entries below the naming context (or of the entry baseDn itself) that match the filter.</summary>
        internal List<string> FindDns(string filter, string baseDn = null)
        {
            var dns = new List<string>();
            var scope = baseDn == null ? SearchScope.Subtree : SearchScope.Base;
            using (var root = Bind(baseDn ?? _namingContext))
            using (var searcher = new DirectorySearcher(root, filter, new[] { "cn" }, scope))
            using (var results = searcher.FindAll())
            {
                foreach (SearchResult result in results)
                {
                    dns.Add(DnOf(result.Path));
                }
            }
            return dns;
        }

        /// <summary>The DN of the principal of the given class and identity, or null.</summary>
        internal string FindDn(IdentityType identityType, string value, string objectClass)
        {
            List<string> dns;
            if (identityType == IdentityType.DistinguishedName)
            {
                try
                {
                    dns = FindDns("(objectClass=" + objectClass + ")", value);
                }
                catch (Exception)
                {
                    return null;    // no such entry
                }
            }
            else
            {
                dns = FindDns(string.Format("(&(objectClass={0}){1})", objectClass, IdentityFilter(identityType, value)));
            }
            return dns.Count > 0 ? dns[0] : null;
        }

        internal static string IdentityFilter(IdentityType identityType, string value)
        {
            var v = Escape(value);
            switch (identityType)
            {
                case IdentityType.SamAccountName:
                    return "(sAMAccountName=" + v + ")";
                case IdentityType.Name:
                    return "(|(name=" + v + ")(cn=" + v + "))";
                default:
                    throw new NotSupportedException("IdentityType." + identityType + " is not supported by this stand-in.");
            }
        }

        internal static string Escape(string value)
        {
            var sb = new StringBuilder();
            foreach (var c in value ?? string.Empty)
            {
                if (c == '\\' || c == '*' || c == '(' || c == ')' || c == '\0')
                {
                    sb.AppendFormat("\\{0:x2}", (int)c);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>An RDN value escaped as in RFC 4514.</summary>
        internal static string EscapeRdn(string value)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
                if (",+\"\\<>;=".IndexOf(c) >= 0 || (i == 0 && (c == '#' || c == ' ')) || (i == value.Length - 1 && c == ' '))
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            return sb.ToString();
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
