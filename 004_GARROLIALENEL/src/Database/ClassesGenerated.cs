/*
 * Maps two configuration tables to objects that LINQ to SQL can read, insert and update. Each
 * class holds one private field per column and exposes it through a property. The setter acts only
 * when the value really differs: it raises PropertyChanging, stores the value, then raises
 * PropertyChanged. The data context listens to these events to learn which rows were edited, so
 * every write must go through the properties and keep that order. Both classes repeat the same
 * pattern and differ only in their columns and keys.
 */
namespace GARROLIA_LENEL.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Tabella dei parametri dei programmi
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PRG_PARAMS")]
	public class PRG_PARAM : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is passed to every PropertyChanging call. The event carries no
		/// property name, so each write needs no new arguments object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Used in an expression tree")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1801:RemoveUnusedParameters", MessageId="emptyChangingEventArgs", Justification="Used in an expression tree")]
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The Storage setting on each column points LINQ to SQL at these fields. Rows read from
		/// the database are filled in here directly, without running the setters or raising any
		/// events.
		/// </summary>
		private int _GID;
		
		/// <summary>
		/// Together with GID this forms the composite primary key, so two rows may share a GID as
		/// long as their PAR_NUM differs.
		/// </summary>
		private int _PAR_NUM;
		
		private string _PROP1;
		
		private string _PROP2;
		
		private System.Nullable<int> _PROP3;
		
		private System.Nullable<int> _PROP4;
		
		private System.Nullable<int> _PROP5;
		
		private System.Nullable<System.DateTime> _PROP6;
		
		private System.Nullable<int> _CHK;

		/// <summary>
		/// LINQ to SQL's change tracker subscribes here and copies the entity's original values the
		/// first time it fires. That is why every setter raises it before the field is overwritten.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
    
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// An object created here is not tracked until it is attached to a data context or queued
		/// for insert.
		/// </summary>
		public PRG_PARAM()
		{
		}

		/// <summary>
		/// Key members identify the tracked object. Changing GID or PAR_NUM on an object already
		/// attached to a data context makes LINQ to SQL refuse to save it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int GID
		{
			get
			{
				return this._GID;
			}
			set
			{
				// Equal values skip the whole block, so assigning the current value raises no
				// events and leaves the row unchanged for the next save. For example, setting GID
				// from 3 to 3 does nothing.
				if ((this._GID != value))
				{
					// This is called before the assignment so the tracker can still read the old
					// value.
					this.SendPropertyChanging();
					this._GID = value;
					this.SendPropertyChanged("GID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAR_NUM", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PAR_NUM
		{
			get
			{
				return this._PAR_NUM;
			}
			set
			{
				if ((this._PAR_NUM != value))
				{
					this.SendPropertyChanging();
					this._PAR_NUM = value;
					this.SendPropertyChanged("PAR_NUM");
				}
			}
		}
		
		/// <summary>
		/// Strings compare by content with !=, so assigning an equal but distinct string instance
		/// does not mark the row as changed. Null and empty still differ, so "" replacing null
		/// counts as an edit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP1", DbType="VarChar(50)")]
		public string PROP1
		{
			get
			{
				return this._PROP1;
			}
			set
			{
				if ((this._PROP1 != value))
				{
					this.SendPropertyChanging();
					this._PROP1 = value;
					this.SendPropertyChanged("PROP1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP2", DbType="VarChar(250)")]
		public string PROP2
		{
			get
			{
				return this._PROP2;
			}
			set
			{
				if ((this._PROP2 != value))
				{
					this.SendPropertyChanging();
					this._PROP2 = value;
					this.SendPropertyChanged("PROP2");
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison treats null as a value of its own. Going from null to 5, or from 5
		/// to null, counts as a change, while null to null does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP3", DbType="Int")]
		public System.Nullable<int> PROP3
		{
			get
			{
				return this._PROP3;
			}
			set
			{
				if ((this._PROP3 != value))
				{
					this.SendPropertyChanging();
					this._PROP3 = value;
					this.SendPropertyChanged("PROP3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP4", DbType="Int")]
		public System.Nullable<int> PROP4
		{
			get
			{
				return this._PROP4;
			}
			set
			{
				if ((this._PROP4 != value))
				{
					this.SendPropertyChanging();
					this._PROP4 = value;
					this.SendPropertyChanged("PROP4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP5", DbType="Int")]
		public System.Nullable<int> PROP5
		{
			get
			{
				return this._PROP5;
			}
			set
			{
				if ((this._PROP5 != value))
				{
					this.SendPropertyChanging();
					this._PROP5 = value;
					this.SendPropertyChanged("PROP5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP6", DbType="DateTime")]
		public System.Nullable<System.DateTime> PROP6
		{
			get
			{
				return this._PROP6;
			}
			set
			{
				if ((this._PROP6 != value))
				{
					this.SendPropertyChanging();
					this._PROP6 = value;
					this.SendPropertyChanged("PROP6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
		public System.Nullable<int> CHK
		{
			get
			{
				return this._CHK;
			}
			set
			{
				if ((this._CHK != value))
				{
					this.SendPropertyChanging();
					this._CHK = value;
					this.SendPropertyChanged("CHK");
				}
			}
		}

		/// <summary>
		/// The null check means nothing is raised while no context or view has subscribed. Being
		/// virtual, the method lets a derived class add its own handling.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Used in an expression tree")]
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This runs after the field already holds the new value and passes the property name, so
		/// listeners can tell which column changed.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Used in an expression tree")]
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Holds named variables per GID, each with four nullable value columns of text, integer,
	/// decimal and date type. It uses the same change-notification pattern as PRG_PARAM.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PRG_VARS")]
	public class PRG_VAR : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Each class keeps its own shared instance, and the two are not linked.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Used in an expression tree")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1801:RemoveUnusedParameters", MessageId="emptyChangingEventArgs", Justification="Used in an expression tree")]
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GID;
		
		private string _VAR_NAME;
		
		private string _VALS;
		
		private System.Nullable<int> _VALI;
		
		private System.Nullable<decimal> _VALN;
		
		private System.Nullable<System.DateTime> _VALD;
		
		private System.Nullable<int> _CHK;

		public event PropertyChangingEventHandler PropertyChanging;
    
		public event PropertyChangedEventHandler PropertyChanged;
		
		public PRG_VAR()
		{
		}

		/// <summary>
		/// The column name matches PRG_PARAM's key, but no association between the two tables is
		/// declared here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int GID
		{
			get
			{
				return this._GID;
			}
			set
			{
				if ((this._GID != value))
				{
					this.SendPropertyChanging();
					this._GID = value;
					this.SendPropertyChanged("GID");
				}
			}
		}
		
		/// <summary>
		/// This is the second half of the composite key with GID. The column is a non-nullable
		/// VarChar(16), so a name is required and cannot be longer than 16 characters.
		/// CanBeNull=false tells LINQ to SQL the member must always hold a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAR_NAME", DbType="VarChar(16) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string VAR_NAME
		{
			get
			{
				return this._VAR_NAME;
			}
			set
			{
				// Renaming to the same text raises nothing, because the comparison is by content.
				if ((this._VAR_NAME != value))
				{
					this.SendPropertyChanging();
					this._VAR_NAME = value;
					this.SendPropertyChanged("VAR_NAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALS", DbType="VarChar(80)")]
		public string VALS
		{
			get
			{
				return this._VALS;
			}
			set
			{
				if ((this._VALS != value))
				{
					this.SendPropertyChanging();
					this._VALS = value;
					this.SendPropertyChanged("VALS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALI", DbType="Int")]
		public System.Nullable<int> VALI
		{
			get
			{
				return this._VALI;
			}
			set
			{
				if ((this._VALI != value))
				{
					this.SendPropertyChanging();
					this._VALI = value;
					this.SendPropertyChanged("VALI");
				}
			}
		}
		
		/// <summary>
		/// Decimal(20,6) keeps 6 digits after the point and at most 14 before it. For example,
		/// 12345678901234.5 fits, but any value with a 15-digit integer part does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALN", DbType="Decimal(20,6)")]
		public System.Nullable<decimal> VALN
		{
			get
			{
				return this._VALN;
			}
			set
			{
				if ((this._VALN != value))
				{
					this.SendPropertyChanging();
					this._VALN = value;
					this.SendPropertyChanged("VALN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALD", DbType="DateTime")]
		public System.Nullable<System.DateTime> VALD
		{
			get
			{
				return this._VALD;
			}
			set
			{
				if ((this._VALD != value))
				{
					this.SendPropertyChanging();
					this._VALD = value;
					this.SendPropertyChanged("VALD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
		public System.Nullable<int> CHK
		{
			get
			{
				return this._CHK;
			}
			set
			{
				if ((this._CHK != value))
				{
					this.SendPropertyChanging();
					this._CHK = value;
					this.SendPropertyChanged("CHK");
				}
			}
		}

		/// <summary>
		/// These are the same hooks as in PRG_PARAM, raised in the same before-and-after order by
		/// every setter of this class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Used in an expression tree")]
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Used in an expression tree")]
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
