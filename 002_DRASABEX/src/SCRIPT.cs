/*
 * Maps rows of dbo.SCRIPT to objects for LINQ to SQL, one property per column. Every setter does
 * the same thing: it skips equal values, raises PropertyChanging, stores the new value, then
 * raises PropertyChanged with the property's name. Because both events fire around the assignment,
 * a listener can see the old value and then the new one.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace DRASABEX {

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SCRIPT")]
  public class SCRIPT : INotifyPropertyChanging, INotifyPropertyChanged {

      /// <summary>
      /// One shared instance with an empty property name serves every SCRIPT object, so
      /// PropertyChanging never says which property is about to change.
      /// </summary>
      private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

      private int _GID;

      private int _SCRIPT_ID;

      private string _SCRIPT_NAME;

      private string _SCRIPT_PRG_NAME;

      private string _SCRIPT1;

      private System.Nullable<int> _LM_OPER_ID;

      private System.Nullable<System.DateTime> _LM_DATE;

      private System.Nullable<char> _DEL_STAT;

      private System.Nullable<int> _SYNC_STAT;

      private System.Nullable<int> _CHK;

    public SCRIPT() {
    }

    /// <summary>
    /// GID and SCRIPT_ID are both marked as primary key, so a row is identified by the pair, and
    /// changing either one changes the row's identity.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
    public int GID {
        get {
            return this._GID;
        }
        set {
            // The equality guard means assigning the current value raises no events, so no change
            // is recorded for that column.
            if ((this._GID != value)) {
                this.SendPropertyChanging();
                this._GID = value;
                this.SendPropertyChanged("GID");
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCRIPT_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
    public int SCRIPT_ID {
        get {
            return this._SCRIPT_ID;
        }
        set {
            if ((this._SCRIPT_ID != value)) {
                this.SendPropertyChanging();
                this._SCRIPT_ID = value;
                this.SendPropertyChanged("SCRIPT_ID");
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCRIPT_NAME", DbType="NVarChar(80)")]
    public string SCRIPT_NAME {
        get {
            return this._SCRIPT_NAME;
        }
        set {
            // String != compares content, so assigning an equal string raises nothing, while null
            // and an empty string count as different values.
            if ((this._SCRIPT_NAME != value)) {
                this.SendPropertyChanging();
                this._SCRIPT_NAME = value;
                this.SendPropertyChanged("SCRIPT_NAME");
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCRIPT_PRG_NAME", DbType="NVarChar(80)")]
    public string SCRIPT_PRG_NAME {
        get {
            return this._SCRIPT_PRG_NAME;
        }
        set {
            if ((this._SCRIPT_PRG_NAME != value)) {
                this.SendPropertyChanging();
                this._SCRIPT_PRG_NAME = value;
                this.SendPropertyChanged("SCRIPT_PRG_NAME");
            }
        }
    }

    /// <summary>
    /// The C# property is SCRIPT1 because a member cannot share its enclosing type's name, and Name
    /// maps it back to the SCRIPT column. UpdateCheck.Never leaves this NText column out of the
    /// optimistic concurrency comparison on update.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCRIPT1", Name="SCRIPT", DbType="NText", UpdateCheck=UpdateCheck.Never)]
    public string SCRIPT1 {
        get {
            return this._SCRIPT1;
        }
        set {
            if ((this._SCRIPT1 != value)) {
                this.SendPropertyChanging();
                this._SCRIPT1 = value;
                this.SendPropertyChanged("SCRIPT1");
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_ID", DbType="Int")]
    public System.Nullable<int> LM_OPER_ID {
        get {
            return this._LM_OPER_ID;
        }
        set {
            // On nullables, != is lifted: null against a value counts as a change, and null
            // against null does not.
            if ((this._LM_OPER_ID != value)) {
                this.SendPropertyChanging();
                this._LM_OPER_ID = value;
                this.SendPropertyChanged("LM_OPER_ID");
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_DATE", DbType="DateTime")]
    public System.Nullable<System.DateTime> LM_DATE {
        get {
            return this._LM_DATE;
        }
        set {
            if ((this._LM_DATE != value)) {
                this.SendPropertyChanging();
                this._LM_DATE = value;
                this.SendPropertyChanged("LM_DATE");
            }
        }
    }

    /// <summary>
    /// The single character is stored in a one-character VarChar column. A null char? stays null
    /// rather than becoming a character.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT", DbType="VarChar(1)")]
    public System.Nullable<char> DEL_STAT {
        get {
            return this._DEL_STAT;
        }
        set {
            if ((this._DEL_STAT != value)) {
                this.SendPropertyChanging();
                this._DEL_STAT = value;
                this.SendPropertyChanged("DEL_STAT");
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SYNC_STAT", DbType="Int")]
    public System.Nullable<int> SYNC_STAT {
        get {
            return this._SYNC_STAT;
        }
        set {
            if ((this._SYNC_STAT != value)) {
                this.SendPropertyChanging();
                this._SYNC_STAT = value;
                this.SendPropertyChanged("SYNC_STAT");
            }
        }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
    public System.Nullable<int> CHK {
        get {
            return this._CHK;
        }
        set {
            if ((this._CHK != value)) {
                this.SendPropertyChanging();
                this._CHK = value;
                this.SendPropertyChanged("CHK");
            }
        }
    }

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// This must run before the field is assigned so that listeners can capture the original value.
    /// The null check keeps it from failing when nobody has subscribed.
    /// </summary>
    protected virtual void SendPropertyChanging() {
        if ((this.PropertyChanging != null)) {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }

    /// <summary>
    /// A new args object is built on each call because, unlike the changing event, this one carries
    /// the specific property name.
    /// </summary>
    protected virtual void SendPropertyChanged(String propertyName) {
        if ((this.PropertyChanged != null)) {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
}
