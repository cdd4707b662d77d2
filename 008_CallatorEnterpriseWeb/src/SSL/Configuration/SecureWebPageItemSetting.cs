using System;
using System.Configuration;

namespace Callator.Enterprise.Web.SSL.Configuration
{
	#region Item Settings

	/// <summary>
	/// Represents the base definition of a secure web page item configuration entry.
	/// </summary>
	public abstract class SecureWebPageItemSetting : ConfigurationElement
	{
		#region Constructors

		public SecureWebPageItemSetting() { }

		/// <summary>
		/// Initializes a new instance of the SecureWebPageItemSetting class with the specified path.
		/// </summary>
		public SecureWebPageItemSetting(string path)
			: this()
		{
			this.Path = path;
		}

		/// <summary>
		/// Initializes a new instance of the SecureWebPageItemSetting class with the specified path and security type.
		/// </summary>
		public SecureWebPageItemSetting(string path, SecurityType secure)
			: this(path)
		{
			this.Secure = secure;
		}

		#endregion

		/// <summary>
		/// Gets or sets a store path value.
		/// </summary>
		[ConfigurationProperty("path", IsRequired = true, IsKey = true)]
		public virtual string Path
		{
			get { return (string)this["path"]; }
			set { this["path"] = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the store path specified is secure.
		/// </summary>
		[ConfigurationProperty("secure", DefaultValue = SecurityType.Secure)]
		public SecurityType Secure
		{
			get { return (SecurityType)this["secure"]; }
			set { this["secure"] = value; }
		}
	}

	#endregion

	#region Directory Settings

	/// <summary>
	/// Represents a directory entry within a configuration file.
	/// </summary>
	public class SecureWebPageDirectorySetting : SecureWebPageItemSetting
	{
		#region Constructors

		public SecureWebPageDirectorySetting() { }
		public SecureWebPageDirectorySetting(string path) : base(path) { }
		public SecureWebPageDirectorySetting(string path, SecurityType secure) : base(path, secure) { }

		/// <summary>
		/// Initializes a new instance of the SecureWebPageDirectorySetting class
		/// with the specified path, security type, and recurse setting.
		/// </summary>
		public SecureWebPageDirectorySetting(string path, SecurityType secure, bool recurse)
			: this(path, secure)
		{
			this.Recurse = recurse;
		}

		#endregion

		/// <summary>
		/// Gets or sets the store path.
		/// </summary>
		[ConfigurationProperty("path", IsRequired = true, IsKey = true)]
		[RegexStringValidatorAttribute(@"^(?:|/|[\w\-][\w\.\-]*(?:/[\w\.\-]+)*/?)$")]
		public override string Path
		{
			get { return base.Path; }
			// One trailing slash is removed, so "admin/" and "admin" give the same key. "/"
			// becomes "".
			set { base.Path = CleanPath(value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether all subdirectories
		/// of the specified directory are included.
		/// </summary>
		[ConfigurationProperty("recurse", DefaultValue = false)]
		public bool Recurse
		{
			get { return (bool)this["recurse"]; }
			set { this["recurse"] = value; }
		}

		/// <summary>
		/// Values read from the config file do not go through the Path setter, so the trailing
		/// slash is removed here. The value is written through the indexer to avoid cleaning it
		/// twice.
		/// </summary>
		protected override void PostDeserialize()
		{
			base.PostDeserialize();
			this["path"] = CleanPath(this.Path);
		}

		/// <summary>
		/// Removes one trailing slash only. Example: "a//" becomes "a/". A null path throws.
		/// </summary>
		protected string CleanPath(string path)
		{
			if (path.EndsWith("/"))
				return path.Substring(0, path.Length - 1);
			else
				return path;
		}
	}


	#endregion

	#region Directory Collections

	/// <summary>
	/// Represents a collection of store path configuration entries.
	/// </summary>
	public abstract class SecureWebPageItemSettingCollection : ConfigurationElementCollection
	{
		public int IndexOf(SecureWebPageItemSetting item)
		{
			if (item != null)
				return base.BaseIndexOf(item);
			else
				return -1;
		}

		/// <summary>
		/// Keys are lower-cased, so lookups are case-insensitive. An unknown path gives null, and
		/// IndexOf then returns -1.
		/// </summary>
		public int IndexOf(string path)
		{
			return this.IndexOf((SecureWebPageItemSetting)BaseGet(path.ToLower()));
		}

		protected SecureWebPageItemSettingCollection() { }
	}

	#endregion

	#region Directory Element Collection
	/// <summary>
	/// Represents a collection of directory entries within a configuration file.
	/// </summary>
	public class SecureWebPageDirectorySettingCollection : SecureWebPageItemSettingCollection
	{
		protected override string ElementName
		{
			get { return "directories"; }
		}

		/// <summary>
		/// A repeated path, compared after lower-casing and slash removal, makes loading the
		/// configuration fail.
		/// </summary>
		protected override bool ThrowOnDuplicate
		{
			get { return true; }
		}

		public SecureWebPageDirectorySetting this[int index]
		{
			get { return (SecureWebPageDirectorySetting)BaseGet(index); }
		}

		public SecureWebPageDirectorySetting this[string path]
		{
			get { return (SecureWebPageDirectorySetting)BaseGet(path.ToLower()); }
		}

		protected override ConfigurationElement CreateNewElement()
		{
			return new SecureWebPageDirectorySetting();
		}

		protected override object GetElementKey(ConfigurationElement element)
		{
			// The key is the lower-cased, cleaned path, which matches the lookups in the indexers.
			if (element != null)
				return ((SecureWebPageDirectorySetting)element).Path.ToLower();
			else
				return null;
		}
	}
	#endregion

	#region File Settings
	/// <summary>
	/// Represents a file entry within a configuration file.
	/// </summary>
	public class SecureWebPageFileSetting : SecureWebPageItemSetting
	{
		#region Constructors

		public SecureWebPageFileSetting() { }
		public SecureWebPageFileSetting(string path) : base(path) { }
		public SecureWebPageFileSetting(string path, SecurityType secure) : base(path, secure) { }

		#endregion

		/// <summary>
		/// Gets or sets the URL path.
		/// </summary>
		[ConfigurationProperty("path", IsRequired = true, IsKey = true)]
		[RegexStringValidatorAttribute(@"^(?:|[\w\-][\w\.\-]*(?:/[\w\.\-]+)*)$")]
		public override string Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}
	}

	#endregion

	#region File Element Collection

	/// <summary>
	/// Represents a collection of file entries within a configuration file.
	/// </summary>
	public class SecureWebPageFileSettingCollection : SecureWebPageItemSettingCollection
	{
		protected override string ElementName
		{
			get { return "files"; }
		}

		protected override bool ThrowOnDuplicate
		{
			get { return true; }
		}

		public SecureWebPageFileSetting this[int index]
		{
			get { return (SecureWebPageFileSetting)BaseGet(index); }
		}

		public SecureWebPageFileSetting this[string path]
		{
			get { return (SecureWebPageFileSetting)BaseGet(path.ToLower()); }
		}

		protected override ConfigurationElement CreateNewElement()
		{
			return new SecureWebPageFileSetting();
		}

		/// <summary>
		/// Same lower-cased key as the directory collection, but without any slash cleanup.
		/// </summary>
		protected override object GetElementKey(ConfigurationElement element)
		{
			if (element != null)
				return ((SecureWebPageFileSetting)element).Path.ToLower();
			else
				return null;
		}
	}

	#endregion
}
