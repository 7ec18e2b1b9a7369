/*
 * Holds one tunable drive parameter: its value, its limits, its identifying code and the value
 * last reported by the target. The constructor rounds a float default and fills any missing limit
 * from the default's runtime type. It then snapshots the value and limits so SetDefault can
 * restore them. Value is what the panel holds, while TargetVal records what the target reports;
 * its setter latches IsChanged when a report differs from the previous report. Within this class
 * only that setter sets IsChanged, while the constructor and SetDefault clear it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ControlPanel
{
	/// <summary>
	/// One tunable value with limits. The values set at construction can be restored by SetDefault.
	/// </summary>
	public class Parameter
	{
		private string paramName;
		private object paramVal;
        /// <summary>
        /// The last value assigned through TargetVal; each new report is compared against it, not
        /// against paramVal.
        /// </summary>
        private object tgtVal;
		private uint code;
        private ParamType paramType;
		private object maxVal;
		private object minVal;
		private bool isRealTime;
		private bool isChanged;
        private GroupExp evalExp;
        /// <summary>
        /// SetDefault resets this to 1.
        /// </summary>
        public float Factor = 1;
        public int Precision = 2;
        /// <summary>
        /// This public field is the same storage the Dependents property reads and writes, so
        /// assigning either changes both.
        /// </summary>
        public string[] dependents;
        private CtrlrType ctrlrType;
        private string tgtType;
        /// <summary>
        /// These three snapshots are written once in the constructor and read only by SetDefault.
        /// </summary>
        private object DefaultValue;
        private object DefaultMaxValue;
        private object DefaultMinValue;

		public string Name
		{
			get{return paramName;}
			set{paramName = value;}
		}

		public object Value 
		{
			get{return paramVal;}
			set
			{
                // Floats are rounded to DecimalPrecision, not to Precision. Other types are stored
                // unchanged.
                if(value is float)
                {
                    this.paramVal = (float)Math.Round((float)value, Constants.DecimalPrecision);
                }
                else
                {
                    this.paramVal = value;
                }
			}
		}

        /// <summary>
        /// IsChanged latches to true once the target reports a value different from the stored one.
        /// For example, 5f then 6f sets it, and a later 5f leaves it set. The new value must have
        /// the same boxed type as the stored one, or the cast throws. Types not listed here never
        /// set IsChanged.
        /// </summary>
        public object TargetVal
        {
            get { return tgtVal; }
            set
            {
                // While tgtVal is null, as it is right after construction, any assignment clears
                // IsChanged and simply stores the value.
                if (TargetVal != null)
                {
                    // The string test is on the incoming value and runs before the type branches,
                    // so it wins even when the stored report is numeric.
                    if (value is string)
                    {
                        // A string value always clears IsChanged.
                        IsChanged = false;
                    }
                    else if (TargetVal is float)
                    {
                        // Floats compare exactly, and TargetVal is stored without the rounding
                        // Value applies, so 1.004f followed by 1.0041f counts as a change.
                        float oldValue = (float)TargetVal;
                        float newValue = (float)value;
                        if (oldValue != newValue && IsChanged == false)
                        {
                            IsChanged = true;
                        }
                    }
                    else if (TargetVal is int)
                    {
                        int oldValue = (int)TargetVal;
                        int newValue = (int)value;
                        if (oldValue != newValue && IsChanged == false)
                        {
                            IsChanged = true;
                        }
                    }
                    else if (TargetVal is uint)
                    {

                        uint oldValue = (uint)TargetVal;
                        uint newValue = (uint)value;
                        if (oldValue != newValue && IsChanged == false)
                        {
                            IsChanged = true;
                        }
                    }
                    else if (TargetVal is short)
                    {
                        short oldValue = (short)TargetVal;
                        short newValue = (short)value;
                        if (oldValue != newValue && IsChanged == false)
                        {
                            IsChanged = true;
                        }
                    }
                    else if (TargetVal is ushort)
                    {
                        ushort oldValue = (ushort)TargetVal;
                        ushort newValue = (ushort)value;
                        if (oldValue != newValue && IsChanged == false)
                        {
                            IsChanged = true;
                        }
                    }
                    else if (TargetVal is bool)
                    {
                        bool oldValue = (bool)TargetVal;
                        bool newValue = (bool)value;
                        if (oldValue != newValue && IsChanged == false)
                        {
                            IsChanged = true;
                        }
                    }
                }
                else
                {
                    // The first value assigned never counts as a change.
                    IsChanged = false;
                }
                // The value is stored after the comparison, so the next report is compared against
                // this one. A stored string matches none of the typed branches, so a later
                // non-string report leaves IsChanged as it is.
                this.tgtVal = value;
            }

        }
		
		public uint Code
		{
			get{return code;}
			set{code = value;}
		}

        public ParamType Type
        {
            get { return paramType; }
            set { paramType = value; }
        }

		public object MaxVal
		{
			get{return maxVal;}
			set{maxVal = value;}
		}

		public object MinVal
		{
			get{return minVal;}
			set{minVal = value;}
		}

		public bool IsRealTime
		{
			get{return isRealTime;}
			set{isRealTime = value;}
		}

		public bool IsChanged
		{
			get{return isChanged;}
			set{isChanged = value;}
		}

		public GroupExp EvalExp
		{
			get{return evalExp;}
			set{evalExp = value;}
		}

        public string[] Dependents
        {
            get { return dependents; }
            set { dependents = value; }
        }

        public CtrlrType Controller
        {
            get { return ctrlrType; }
            set { ctrlrType = value; }
        }

        public string TgtType
        {
            get { return tgtType; }
            set { tgtType = value; }
        }


        public Parameter(string name, object defValue, object minVal, object maxVal, ParamType paramType, 
            uint code, bool isRealTime, GroupExp expression, string[] dependents, CtrlrType controllers, string tgtType,int precision)
        {
            this.Name = name;
            this.Precision = precision;
            // Value goes through its setter, so a float default is rounded before the type checks
            // and before the snapshot.
            this.Value = defValue;
            this.Type = paramType;
            this.Code = code;
            this.IsRealTime = isRealTime;
            this.MinVal = minVal;
            this.MaxVal = maxVal;
            this.Controller = controllers;
            this.TgtType = tgtType;
            // Missing limits are filled with the full range of the runtime type of the default
            // value. Types not listed here keep null limits.
            if (this.Value is int)
            {
                // The branch follows the boxed runtime type of the default, not paramType, so an
                // int literal given for a float parameter gets int limits. Supplied limits are
                // kept as given and only null ones are filled. For example, default (ushort)5 with
                // minVal null and maxVal 100 gives MinVal (ushort)0 and MaxVal 100.
                if (this.MinVal == null)
                    this.MinVal = int.MinValue;
                if (this.MaxVal == null)
                    this.MaxVal = int.MaxValue;
            }
            else if (this.Value is uint)
            {
                // The zero is cast so it boxes as the same type as the default rather than as an
                // int.
                if (this.MinVal == null)
                    this.MinVal = (uint)0;
                if (this.MaxVal == null)
                    this.MaxVal = uint.MaxValue;    
            }
            else if (this.Value is short)
            {
                if (this.MinVal == null)
                    this.MinVal = short.MinValue;
                if (this.MaxVal == null)
                    this.MaxVal = short.MaxValue;
            }
            else if (this.Value is ushort)
            {
                if (this.MinVal == null)
                    this.MinVal = (ushort)(0);
                if (this.MaxVal == null)
                    this.MaxVal = ushort.MaxValue;
            }
            else if (this.Value is bool)
            {
                if (this.MinVal == null)
                    this.MinVal = false;
                if (this.MaxVal == null)
                    this.MaxVal =  true;
            }
            else if (this.Value is float)
            {
                if (this.MinVal == null)
                    this.MinVal = System.Single.MinValue;
                if (this.MaxVal == null)
                    this.MaxVal = System.Single.MaxValue;
            }
            else if (Value is string)
            {
                if (this.MinVal == null)
                    this.MinVal = string.Empty;
                if (this.MaxVal == null)
                    this.MaxVal = string.Empty;
            }
            // The snapshot is taken after the limits are filled and the float is rounded, so
            // SetDefault restores those values.
            this.DefaultMaxValue = this.MaxVal;
            this.DefaultMinValue = this.MinVal;
            this.DefaultValue = this.paramVal;
            // The field is cleared directly and tgtVal is still null, so the first TargetVal
            // report also leaves IsChanged false.
            this.isChanged = false;
            // EvalExp and Dependents are assigned after the snapshot, and SetDefault does not
            // restore them.
            this.EvalExp = expression;            
            this.Dependents = dependents;
        }

        /// <summary>
        /// Writes paramVal directly, bypassing the Value setter. TargetVal is left untouched.
        /// </summary>
        public void SetDefault()
        {
            // Only the limits, the value, Factor and the flag are restored. Precision, Code,
            // IsRealTime, EvalExp and Dependents keep their current values. DefaultValue was
            // already rounded by the setter at construction, so bypassing the setter here gives
            // the same stored value.
            this.MaxVal = this.DefaultMaxValue;
            this.MinVal = this.DefaultMinValue;
            this.paramVal = this.DefaultValue;
            this.Factor = 1;
            this.isChanged = false;
        }
    }
}
