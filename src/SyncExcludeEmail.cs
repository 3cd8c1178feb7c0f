/*
 * Defines two serializable exclusion records, one extending OutlookSyncExclusion and one extending
 * ObjectSyncExclusion, each adding the same IObjectBase members: an Id Guid marked primary and
 * identity, a user Guid, a version, a timestamp and a removed flag. Every property reads and
 * writes its own backing field with no checks.
 */
using System;
using System.Security.Permissions;

using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Email
{
	[Serializable()]
	[Item("EmailSyncOutlookExclusion")]
	public class EmailSyncOutlookExclusion : OutlookSyncExclusion, IObjectBase
	{
		private Guid _id;
		private Guid _userId;
		private int _version;
		private DateTime _timestamp;
		private bool _isRemoved;

		#region IObjectBase Members
		[Field("CVid", IsPrimary = true, IsIdentity = true)]
		public Guid Id
		{
			get { return _id; }
			set { _id = value; }
		}
		[Field("CVuserId")]
		public Guid UserId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		/// <summary>
		/// Version, Timestamp and IsRemoved are virtual and can be overridden; Id and UserId are
		/// not.
		/// </summary>
		[Field("CVversion")]
		public virtual int Version
		{
			get { return _version; }
			set { _version = value; }
		}
		[Field("CVtimestamp")]
		public virtual DateTime Timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}
		/// <summary>
		/// IsRemoved starts false, so a new record is not marked removed until set.
		/// </summary>
		[Field("CVisRemoved")]
		public virtual bool IsRemoved
		{
			get { return _isRemoved; }
			set { _isRemoved = value; }
		}
		#endregion
	}

	/// <summary>
	/// Repeats the members and Field names of EmailSyncOutlookExclusion; only the base class and
	/// the Item name differ.
	/// </summary>
	[Serializable()]
	[Item("EmailSyncExclusion")]
	public class EmailSyncExclusion : ObjectSyncExclusion, IObjectBase
	{
		private Guid _id;
		private Guid _userId;
		private int _version;
		private DateTime _timestamp;
		private bool _isRemoved;

		#region IObjectBase Members
		[Field("CVid", IsPrimary = true, IsIdentity = true)]
		public Guid Id
		{
			get { return _id; }
			set { _id = value; }
		}
		[Field("CVuserId")]
		public Guid UserId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		[Field("CVversion")]
		public virtual int Version
		{
			get { return _version; }
			set { _version = value; }
		}
		[Field("CVtimestamp")]
		public virtual DateTime Timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}
		[Field("CVisRemoved")]
		public virtual bool IsRemoved
		{
			get { return _isRemoved; }
			set { _isRemoved = value; }
		}
		#endregion
	}
}
