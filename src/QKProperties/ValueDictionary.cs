/*
 * Keeps string settings by key, and each entry holds a default and a current value. Writing
 * through the string indexer updates only the current value, creating the entry with an empty
 * default if needed, and then raises ValueSet. Reading returns the current or default value, or
 * null for an unknown key. Implicit conversions let a plain string stand in for a ValueClass whose
 * default and current values are both that string.
 */
using System;
using System.Collections.Generic;

namespace TORVELIA.JALREMEX.QK8Seikyu4.QKProperties
{

    // <remarks>
    // ***
    // *** 本クラスは明示的エントリとして特定のValueを必要な場合のみ参照します
    // *** もし現在の値もしくはデフォルト値のどちらかだけが必要ならValueClass.CurrentValueもしくはValueClass.DefaultValueを
    // *** ValueClassを介さずに直接参照してください
    // ***
    // </remarks>
    public class ValueClass
    {

        #region [ Public ]

        // ***
        // *** デフォルトの値

        public string DefaultValue;

        public string CurrentValue;

        // ***
        // *** コンストラクタ
        public ValueClass(string defaultValue)
        {
            this.DefaultValue = defaultValue;
            this.CurrentValue = defaultValue;
        }

        /// <summary>
        /// Converting to string gives the current value, falls back to the default when the current
        /// value is null, and gives null for a null object.
        /// </summary>
        public static implicit operator string(ValueClass value)
        {

            if (value != null)
            {
                return value.CurrentValue ?? value.DefaultValue;
            }
            else
            {
                return null;
            }

        }

        public static implicit operator ValueClass(string value)
        {

            return new ValueClass(value);

        }


        #endregion

    }

    public class ValueSetEventArgs : EventArgs
    {

        #region [ Public ]

        public string Key;
        public string Value;

        public ValueSetEventArgs(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        #endregion

    }

    public class ValueDictionary : Dictionary<string, ValueClass>
    {

        #region [ Public ]

        public event EventHandler<ValueSetEventArgs> ValueSet;

        public void OnValueset(string key, string value)
        {

            if (ValueSet != null)
            {

                var e = new ValueSetEventArgs(key, value);

                ValueSet(this, e);

            }

        }

        public enum ValueMode
        {
            Default = 0,
            Current = 1,
        }

        /// <summary>
        /// This hides the base indexer. Writes made through a reference typed as
        /// Dictionary&lt;string, ValueClass&gt; store ValueClass objects directly and raise no
        /// ValueSet.
        /// </summary>
        public new string this[string key]
        {
            get
            {
                return this[key, ValueMode.Current];
            }
            set
            {

                if (this.ContainsKey(key))
                {
                    base[key].CurrentValue = value;
                }
                else
                {
                    // A key first seen through this setter gets an empty default, so a Default
                    // mode read returns "" rather than the value written.
                    ValueClass valueObj = new ValueClass("");
                    valueObj.CurrentValue = value;
                    base[key] = valueObj;
                }

                // The event fires on every write, including one that stores the same value again.
                this.OnValueset(key, value);

            }
        }

        public string this[string key, ValueMode mode]
        {
            get
            {

                // Unlike the base indexer, this returns null for an unknown key instead of
                // throwing.
                if (this.ContainsKey(key))
                {
                    ValueClass v = base[key];

                    switch (mode)
                    {

                        case ValueMode.Current:
                            {
                                return v.CurrentValue;
                            }
                        default:
                            {
                                return v.DefaultValue;
                            }
                    }
                }
                else
                {
                    return null;
                }

            }
        }

        public new void Add(string key, ValueClass vc)
        {
            base.Add(key, vc);
        }
        /// <summary>
        /// The string goes through the implicit conversion, so default and current both start as
        /// that value. As with base.Add, a duplicate key throws.
        /// </summary>
        public void Add(string key, string value)
        {
            base.Add(key, value);
        }

        #endregion


    }
}
