// Stand-in for the framework assembly System.DirectoryServices.AccountManagement, which Mono
// lacks: the principals, member collection and query-by-example searcher soltaLio's AdsManager
// uses, reading and writing the directory for real through Mono's System.DirectoryServices.
using System.Collections;
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    public abstract class Principal : IDisposable
    {
        private string _name;
        private string _samAccountName;
        private string _description;
        private bool _descriptionChanged;
        private DirectoryEntry _entry;

        protected Principal(PrincipalContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            Context = context;
        }

        public PrincipalContext Context { get; private set; }

        /// <summary>Null until the principal is saved.</summary>
        public string DistinguishedName { get; internal set; }

        public string Name
        {
            get { return IsPersisted ? Read("name") ?? Read("cn") : _name; }
            set { ThrowIfPersisted("Name"); _name = value; }
        }

        public string SamAccountName
        {
            get { return IsPersisted ? Read("sAMAccountName") : _samAccountName; }
            set { ThrowIfPersisted("SamAccountName"); _samAccountName = value; }
        }

        public string Description
        {
            get { return _descriptionChanged || !IsPersisted ? _description : Read("description"); }
            set { _description = value; _descriptionChanged = true; }
        }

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
            if (!IsPersisted)
            {
                throw new InvalidOperationException("The principal has not been saved yet.");
            }
            return Entry;
        }

        /// <summary>Creates a new principal as CN=name in CN=Users of the naming context, or writes the changes.</summary>
        public void Save()
        {
            if (!IsPersisted)
            {
                var cn = _name ?? _samAccountName;
                if (string.IsNullOrEmpty(cn))
                {
                    throw new InvalidOperationException("A new principal needs a Name or SamAccountName.");
                }
                var rdn = "CN=" + PrincipalContext.EscapeRdn(cn);
                var container = "CN=Users," + Context.Container;
                using (var parent = Context.Bind(container))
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
                DistinguishedName = rdn + "," + container;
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
            if (!IsPersisted)
            {
                throw new InvalidOperationException("The principal has not been saved yet.");
            }
            Entry.DeleteTree();
            ResetEntry();
            DistinguishedName = null;
        }

        public void Dispose()
        {
            ResetEntry();
        }

        public override string ToString()
        {
            return Name;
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

        private void ThrowIfPersisted(string property)
        {
            if (IsPersisted)
            {
                throw new NotSupportedException(property + " of a saved principal cannot be changed by this stand-in.");
            }
        }
    }

    public class GroupPrincipal : Principal
    {
        private const int SecurityEnabled = unchecked((int)0x80000000);
        private GroupScope? _scope;
        private bool _scopeChanged;
        private PrincipalCollection _members;

        public GroupPrincipal(PrincipalContext context) : base(context)
        {
        }

        public GroupPrincipal(PrincipalContext context, string samAccountName) : base(context)
        {
            SamAccountName = samAccountName;
        }

        internal GroupPrincipal(PrincipalContext context, string distinguishedName, bool persisted) : base(context)
        {
            DistinguishedName = distinguishedName;
        }

        /// <summary>From/to groupType: global -2147483646, domain local -2147483644, universal -2147483640.</summary>
        public GroupScope? GroupScope
        {
            get { return _scopeChanged || !IsPersisted ? _scope : ScopeOf(GroupType); }
            set { _scope = value; _scopeChanged = true; }
        }

        public PrincipalCollection Members
        {
            get { return _members ?? (_members = new PrincipalCollection(this)); }
        }

        internal override string ObjectClass
        {
            get { return "group"; }
        }

        private int? GroupType
        {
            get
            {
                int value;
                return int.TryParse(Read("groupType"), out value) ? value : (int?)null;
            }
        }

        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var dn = context.FindDn(identityType, identityValue, "group");
            return dn == null ? null : new GroupPrincipal(context, dn, true);
        }

        /// <summary>Finds the group whose sAMAccountName, name or cn is the value.</summary>
        public static GroupPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            var v = PrincipalContext.Escape(identityValue);
            var dns = context.FindDns("(&(objectClass=group)(|(sAMAccountName=" + v + ")(name=" + v + ")(cn=" + v + ")))");
            return dns.Count == 0 ? null : new GroupPrincipal(context, dns[0], true);
        }

        internal override bool WriteChanges(DirectoryEntry entry, bool isNew)
        {
            var changed = false;
            if (isNew || (_scopeChanged && _scope.HasValue))
            {
                var scope = _scope ?? AccountManagement.GroupScope.Global;
                var security = isNew ? SecurityEnabled : (GroupType ?? SecurityEnabled) & SecurityEnabled;
                var bits = scope == AccountManagement.GroupScope.Global ? 2 : scope == AccountManagement.GroupScope.Local ? 4 : 8;
                // Mono casts every value to string when it writes it
                entry.Properties["groupType"].Value = (security | bits).ToString();
                changed = true;
            }
            _scopeChanged = false;
            if (_members != null && _members.Changed)
            {
                _members.WriteTo(entry, isNew);
                changed = true;
            }
            _members = null;
            return changed;
        }

        private static GroupScope? ScopeOf(int? groupType)
        {
            if (!groupType.HasValue)
            {
                return null;
            }
            if ((groupType.Value & 2) != 0)
            {
                return AccountManagement.GroupScope.Global;
            }
            if ((groupType.Value & 4) != 0)
            {
                return AccountManagement.GroupScope.Local;
            }
            if ((groupType.Value & 8) != 0)
            {
                return AccountManagement.GroupScope.Universal;
            }
            return null;
        }
    }

    /// <summary>A group's members as DNs; changes are written on the group's Save().</summary>
    public class PrincipalCollection
    {
        private readonly GroupPrincipal _group;
        private List<string> _dns;

        internal PrincipalCollection(GroupPrincipal group)
        {
            _group = group;
        }

        public int Count
        {
            get { return Dns.Count; }
        }

        internal bool Changed { get; private set; }

        private List<string> Dns
        {
            get
            {
                if (_dns == null)
                {
                    _dns = new List<string>();
                    if (_group.IsPersisted)
                    {
                        foreach (var dn in _group.Entry.Properties["member"])
                        {
                            _dns.Add(dn.ToString());
                        }
                    }
                }
                return _dns;
            }
        }

        public bool Contains(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return IndexOf(Resolve(context, identityType, identityValue)) >= 0;
        }

        public void Add(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var dn = Resolve(context, identityType, identityValue);
            if (IndexOf(dn) >= 0)
            {
                throw new PrincipalExistsException(identityValue + " is already a member.");
            }
            Dns.Add(dn);
            Changed = true;
        }

        public bool Remove(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var index = IndexOf(Resolve(context, identityType, identityValue));
            if (index < 0)
            {
                return false;
            }
            Dns.RemoveAt(index);
            Changed = true;
            return true;
        }

        internal void WriteTo(DirectoryEntry entry, bool isNew)
        {
            var values = entry.Properties["member"];
            if (Dns.Count == 0)
            {
                if (!isNew)
                {
                    values.Value = null;    // Mono writes no change for Clear()
                }
                return;
            }
            values.Clear();
            foreach (var dn in Dns)
            {
                values.Add(dn);
            }
        }

        private static string Resolve(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var dn = context.FindDn(identityType, identityValue, "*");
            if (dn == null)
            {
                throw new NoMatchingPrincipalException("No principal matches " + identityType + " '" + identityValue + "'.");
            }
            return dn;
        }

        private int IndexOf(string dn)
        {
            return Dns.FindIndex(d => string.Equals(d, dn, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>Query by example: groups whose name (or sAMAccountName) is the one set in the filter
    /// ('*' as wildcard), else all groups.</summary>
    public class PrincipalSearcher : IDisposable
    {
        public PrincipalSearcher()
        {
        }

        public PrincipalSearcher(Principal queryFilter)
        {
            QueryFilter = queryFilter;
        }

        public Principal QueryFilter { get; set; }

        public Principal FindOne()
        {
            var found = Find();
            return found.Count > 0 ? found[0] : null;
        }

        public PrincipalSearchResult<Principal> FindAll()
        {
            return new PrincipalSearchResult<Principal>(Find());
        }

        public void Dispose()
        {
        }

        private List<Principal> Find()
        {
            var example = QueryFilter as GroupPrincipal;
            if (example == null)
            {
                throw new NotSupportedException("This stand-in searches groups only.");
            }
            var filter = "(&(objectClass=group)" + Match("name", example.Name) + Match("sAMAccountName", example.SamAccountName) + ")";
            var context = example.Context;
            return context.FindDns(filter).ConvertAll(dn => (Principal)new GroupPrincipal(context, dn, true));
        }

        private static string Match(string attribute, string value)
        {
            return value == null ? string.Empty : "(" + attribute + "=" + PrincipalContext.Escape(value).Replace("\\2a", "*") + ")";
        }
    }

    public class PrincipalSearchResult<T> : IEnumerable<T>, IDisposable
    {
        private readonly List<T> _items;

        internal PrincipalSearchResult(List<T> items)
        {
            _items = items;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            foreach (var item in _items)
            {
                var disposable = item as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
    }
}
