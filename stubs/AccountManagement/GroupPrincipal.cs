// Stand-in for the framework assembly System.DirectoryServices.AccountManagement, which Mono
// lacks: the principals, member collection and query-by-example searcher soltaLio's AdsManager
// uses, reading and writing the directory for real through Mono's System.DirectoryServices.
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    public abstract class Principal : IDisposable
    {
        private readonly string _samAccountName;
        private string _name;
        private string _description;
        private bool _descriptionChanged;
        private DirectoryEntry _entry;

        internal Principal(PrincipalContext context, string samAccountName)
        {
            Context = context;
            _samAccountName = samAccountName;
        }

        public string Name
        {
            get { return IsPersisted ? Read("name") ?? Read("cn") : _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _descriptionChanged || !IsPersisted ? _description : Read("description"); }
            set { _description = value; _descriptionChanged = true; }
        }

        internal PrincipalContext Context { get; private set; }

        /// <summary>Null until the principal is saved.</summary>
        internal string DistinguishedName { get; set; }

        internal abstract string ObjectClass { get; }

        internal bool IsPersisted
        {
            get { return DistinguishedName != null; }
        }

        internal DirectoryEntry Entry
        {
            get { return _entry ?? (_entry = Context.Bind(DistinguishedName)); }
        }

        public object GetUnderlyingObject()
        {
            return Entry;
        }

        /// <summary>Creates a new principal as CN=name in CN=Users of the naming context, or writes the changes.</summary>
        public void Save()
        {
            if (!IsPersisted)
            {
                var cn = _name ?? _samAccountName;
                var rdn = "CN=" + PrincipalContext.EscapeRdn(cn);
                using (var parent = Context.Bind(Context.UsersContainer))
                using (var entry = parent.Children.Add(rdn, ObjectClass))
                {
                    // Mono sets no objectClass from the schema class name, nor any other value.
                    entry.Properties["objectClass"].Add("top");
                    entry.Properties["objectClass"].Add(ObjectClass);
                    entry.Properties["cn"].Value = cn;
                    entry.Properties["name"].Value = cn;
                    entry.Properties["sAMAccountName"].Value = _samAccountName ?? cn;
                    if (!string.IsNullOrEmpty(_description))
                    {
                        entry.Properties["description"].Value = _description;
                    }
                    WriteChanges(entry, true);
                    entry.CommitChanges();
                }
                DistinguishedName = rdn + "," + Context.UsersContainer;
            }
            else
            {
                var changed = WriteChanges(Entry, false);
                if (_descriptionChanged)
                {
                    // Mono writes no change for Clear(); null removes the attribute
                    Entry.Properties["description"].Value = string.IsNullOrEmpty(_description) ? null : _description;
                    changed = true;
                }
                if (changed)
                {
                    Entry.CommitChanges();
                }
            }
            _descriptionChanged = false;
            ResetEntry();
        }

        public void Delete()
        {
            Entry.DeleteTree();
            ResetEntry();
            DistinguishedName = null;
        }

        public void Dispose()
        {
            ResetEntry();
        }

        /// <summary>Puts the subclass's pending changes into the entry; true when there were any.</summary>
        internal abstract bool WriteChanges(DirectoryEntry entry, bool isNew);

        internal string Read(string attribute)
        {
            var values = Entry.Properties[attribute];
            return values.Count > 0 ? values[0].ToString() : null;
        }

        private void ResetEntry()
        {
            if (_entry != null)
            {
                _entry.Dispose();
                _entry = null;
            }
        }
    }

    public class GroupPrincipal : Principal
    {
        private const int SecurityEnabled = unchecked((int)0x80000000);
        /// <summary>The groupType bit of each scope, indexed by GroupScope (Local, Global, Universal).</summary>
        private static readonly int[] ScopeBits = { 4, 2, 8 };
        private GroupScope? _scope;
        private PrincipalCollection _members;

        public GroupPrincipal(PrincipalContext context) : base(context, null)
        {
        }

        public GroupPrincipal(PrincipalContext context, string samAccountName) : base(context, samAccountName)
        {
        }

        /// <summary>From groupType: global -2147483646, domain local -2147483644, universal -2147483640.
        /// A scope set is written when a new group is first saved.</summary>
        public GroupScope? GroupScope
        {
            get
            {
                int groupType;
                if (!IsPersisted)
                {
                    return _scope;
                }
                int.TryParse(Read("groupType"), out groupType);
                var index = Array.FindIndex(ScopeBits, bit => (groupType & bit) != 0);
                return index < 0 ? null : (GroupScope?)index;
            }
            set { _scope = value; }
        }

        public PrincipalCollection Members
        {
            get { return _members ?? (_members = new PrincipalCollection(Entry)); }
        }

        internal override string ObjectClass
        {
            get { return "group"; }
        }

        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var dn = context.FindDn("group", PrincipalContext.IdentityFilter(identityType, identityValue));
            // Several matches give the first DN the search returns; the real FindByIdentity throws
            // MultipleMatchesException instead.
            return dn == null ? null : new GroupPrincipal(context) { DistinguishedName = dn };
        }

        /// <summary>Finds the group whose sAMAccountName, name or cn is the value.</summary>
        public static GroupPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            var v = PrincipalContext.Escape(identityValue);
            var dn = context.FindDn("group", "(|(sAMAccountName=" + v + ")(name=" + v + ")(cn=" + v + "))");
            return dn == null ? null : new GroupPrincipal(context) { DistinguishedName = dn };
        }

        internal override bool WriteChanges(DirectoryEntry entry, bool isNew)
        {
            if (isNew)
            {
                // Mono casts every value to string when it writes it
                entry.Properties["groupType"].Value = (SecurityEnabled | ScopeBits[(int)(_scope ?? AccountManagement.GroupScope.Global)]).ToString();
            }
            var changed = _members != null && _members.Changed;
            if (changed)
            {
                _members.WriteTo(entry);
            }
            _members = null;
            return changed;
        }
    }

    /// <summary>A saved group's members as DNs; changes are written on the group's Save().</summary>
    public class PrincipalCollection
    {
        private readonly List<string> _dns = new List<string>();

        internal PrincipalCollection(DirectoryEntry group)
        {
            foreach (var dn in group.Properties["member"])
            {
                _dns.Add(dn.ToString());
            }
        }

        internal bool Changed { get; private set; }

        public bool Contains(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return IndexOf(Resolve(context, identityType, identityValue)) >= 0;
        }

        public void Add(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            // A member already present is appended again in this stub; the real Add throws
            // PrincipalExistsException.
            _dns.Add(Resolve(context, identityType, identityValue));
            Changed = true;
        }

        public bool Remove(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var index = IndexOf(Resolve(context, identityType, identityValue));
            if (index >= 0)
            {
                _dns.RemoveAt(index);
                Changed = true;
            }
            return index >= 0;
        }

        internal void WriteTo(DirectoryEntry entry)
        {
            var values = entry.Properties["member"];
            if (_dns.Count == 0)
            {
                values.Value = null;    // Mono writes no change for Clear()
                return;
            }
            values.Clear();
            foreach (var dn in _dns)
            {
                values.Add(dn);
            }
        }

        private static string Resolve(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var dn = context.FindDn("*", PrincipalContext.IdentityFilter(identityType, identityValue));
            if (dn == null)
            {
                // An identity that matches no entry throws InvalidOperationException here; the
                // real collection throws NoMatchingPrincipalException.
                throw new InvalidOperationException("No principal matches " + identityType + " '" + identityValue + "'.");
            }
            return dn;
        }

        private int IndexOf(string dn)
        {
            return _dns.FindIndex(d => string.Equals(d, dn, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>Query by example: groups whose name is the one set in the filter ('*' as wildcard), else all groups.</summary>
    public class PrincipalSearcher : IDisposable
    {
        private readonly Principal _queryFilter;

        public PrincipalSearcher(Principal queryFilter)
        {
            _queryFilter = queryFilter;
        }

        public Principal FindOne()
        {
            var found = FindAll();
            return found.Count > 0 ? found[0] : null;
        }

        public PrincipalSearchResult<Principal> FindAll()
        {
            var name = _queryFilter.Name;
            var match = name == null ? string.Empty : "(name=" + PrincipalContext.Escape(name).Replace("\\2a", "*") + ")";
            var filter = "(&(objectClass=group)" + match + ")";
            var context = _queryFilter.Context;
            return new PrincipalSearchResult<Principal>(context.FindDns(filter).ConvertAll(dn => (Principal)new GroupPrincipal(context) { DistinguishedName = dn }));
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The principals a search found; the search holds nothing open once it has run.</summary>
    public class PrincipalSearchResult<T> : List<T>, IDisposable
    {
        internal PrincipalSearchResult(IEnumerable<T> found) : base(found)
        {
        }

        public void Dispose()
        {
        }
    }
}
