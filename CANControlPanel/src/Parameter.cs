/*
 * Holds one named control parameter: the value kept on the panel side, the TargetVal last reported
 * by the target, limits, scaling, precision and validation hooks, and the defaults that SetDefault
 * restores. The constructor takes the parameter's type from the boxed default value and fills
 * missing limits from that type's range. It captures the defaults at the end. Assigning TargetVal
 * raises IsChanged when a new value of the same type differs from the previous one. The flag then
 * stays raised until a string is assigned, its setter clears it or SetDefault runs.
 */
using System;

namespace CANControlPanel {
    public class Parameter {
        #region Variables

        private string paramName;
        private object paramVal;
        private object tgtVal;
        private uint code;
        private ParamType paramType;
        /// <summary>
        /// Multiplier between a float value and its raw integer on the wire. The constructor leaves
        /// it at 1 and the owner sets it; Controller uses 10^Precision for floats.
        /// </summary>
        public float Factor = 1.0f;
        /// <summary>
        /// Decimals kept when a raw value is turned back into a float. The Value setter does not
        /// use it; that setter rounds to Constants.DecimalPrecision.
        /// </summary>
        public int Precision = 2;
        /// <summary>
        /// Compared with values of the same boxed type. When null at construction, they are filled
        /// from the value type's range.
        /// </summary>
        private object maxVal, minVal;
        private bool isRealTime;
        private bool isChanged;
        private GroupExp evalExp;
        /// <summary>
        /// Backing field of Dependents, also public, so both reach the same array.
        /// </summary>
        public string[] dependents = null;

        private CtrlrType ctrlrType;
        private string tgtType;
        #endregion

        /// <summary>
        /// Captured at the end of the constructor, after null limits are filled and the default is
        /// rounded. SetDefault copies them back.
        /// </summary>
        object DefaultValue, DefaultMaxValue, DefaultMinValue;

        #region Properties
        public string Name {
            get { return paramName; }
            set { paramName = value; }
        }

        public object Value {
            get { return paramVal; }
            set {
                // Floats are rounded through Math.Round, which rounds midpoints to even. Other
                // types are stored as given.
                if (value is float)
                    paramVal = (float)Math.Round((float)value, Constants.DecimalPrecision);
                else
                    paramVal = value;
            }
        }

        public object TargetVal {
            get { return tgtVal; }
            set {
                // The previous target value is compared before tgtVal is replaced at the end. A
                // new value must have the same boxed type as the old one, or the unboxing cast
                // throws InvalidCastException and tgtVal keeps its old value.
                if (TargetVal != null) {
                    // Assigning a string clears the flag, whatever it was before.
                    if (value is string)
                        IsChanged = false;
                    else if (TargetVal is float) {
                        float oldT = (float)TargetVal;
                        float newT = (float)value;
                        // The flag is only raised here, never lowered. For example, 1.5f then 2.0f
                        // sets it, and a later 2.0f leaves it set.
                        if (oldT != newT && !IsChanged)
                            IsChanged = true;
                    }
                    else if (TargetVal is int) {
                        int oldT = (int)TargetVal;
                        int newT = (int)value;
                        if (oldT != newT && !IsChanged)
                            IsChanged = true;
                    }
                    else if (TargetVal is uint) {
                        uint oldT = (uint)TargetVal;
                        uint newT = (uint)value;
                        if (oldT != newT && !IsChanged)
                            IsChanged = true;
                    }
                    else if (TargetVal is short) {
                        short oldT = (short)TargetVal;
                        short newT = (short)value;
                        if (oldT != newT && !IsChanged)
                            IsChanged = true;
                    }
                    else if (TargetVal is ushort) {
                        ushort oldT = (ushort)TargetVal;
                        ushort newT = (ushort)value;
                        if (oldT != newT && !IsChanged)
                            IsChanged = true;
                    }
                    else if (TargetVal is bool) {
                        bool oldT = (bool)TargetVal;
                        bool newT = (bool)value;
                        if (oldT != newT && !IsChanged)
                            IsChanged = true;
                    }
                }
                else {
                    // The first target value after construction, or after a null, clears the flag
                    // instead of being compared.
                    IsChanged = false;
                }
                tgtVal = value;
            }
        }

        public uint Code {
            get { return code; }
            set { code = value; }
        }

        public ParamType Type {
            get { return paramType; }
            set { paramType = value; }
        }

        public object MaxVal {
            get { return maxVal; }
            set { maxVal = value; }
        }

        public object MinVal {
            get { return minVal; }
            set { minVal = value; }
        }

        public bool IsRealTime {
            get { return isRealTime; }
            set { isRealTime = value; }
        }

        public bool IsChanged {
            get { return isChanged; }
            set { isChanged = value; }
        }

        public GroupExp EvalExp {
            get { return evalExp; }
            set { evalExp = value; }
        }

        public string[] Dependents {
            get { return dependents; }
            set { dependents = value; }
        }

        public CtrlrType Controller {
            get { return ctrlrType; }
            set { ctrlrType = value; }
        }

        public string TgtType {
            get { return tgtType; }
            set { tgtType = value; }
        }

        #endregion

        public Parameter(string name, object defValue, object minVal, object maxVal, ParamType paramType, uint code, bool isRealTime,
                GroupExp expression, string[] dependents, CtrlrType controllers, string tgtType, int precision) {
            Name = name;
            Precision = precision;
            // Assigned through the property, so a float default is rounded before it becomes
            // DefaultValue.
            Value = defValue;
            Type = paramType;
            Code = code;
            IsRealTime = isRealTime;
            MinVal = minVal;
            MaxVal = maxVal;
            Controller = controllers;
            TgtType = tgtType;
            // The boxed type of the default picks the fallback limits. For example, an int default
            // with null limits gets int.MinValue to int.MaxValue. For a type not listed here, null
            // limits stay null.
            if (Value is int) {
                if (MinVal == null)
                    MinVal = int.MinValue;
                if (MaxVal == null)
                    MaxVal = int.MaxValue;
            }
            else if (Value is uint) {
                if (MinVal == null)
                    MinVal = (uint)0;
                if (MaxVal == null)
                    MaxVal = uint.MaxValue;
            }
            else if (Value is short) {
                if (MinVal == null)
                    MinVal = short.MinValue;
                if (MaxVal == null)
                    MaxVal = short.MaxValue;
            }
            else if (Value is ushort) {
                if (MinVal == null)
                    MinVal = (ushort)0;
                if (MaxVal == null)
                    MaxVal = ushort.MaxValue;
            }
            else if (Value is bool) {
                if (MinVal == null)
                    MinVal = false;
                if (MaxVal == null)
                    MaxVal = true;
            }
            else if (Value is float) {
                if (MinVal == null)
                    MinVal = float.MinValue;
                if (MaxVal == null)
                    MaxVal = float.MaxValue;
            }
            else if (Value is string) {
                if (MinVal == null)
                    MinVal = string.Empty;
                if (MaxVal == null)
                    MaxVal = string.Empty;
            }
            DefaultMaxValue = MaxVal;
            DefaultMinValue = MinVal;
            // Read from the field, so it holds the default after rounding.
            DefaultValue = paramVal;
            // TargetVal is still null, so its first assignment also clears IsChanged.
            isChanged = false;
            EvalExp = expression;
            Dependents = dependents;
        }

        /// <summary>
        /// Restores the limits and value captured by the constructor and puts Factor back to 1,
        /// which drops any scaling the owner applied; Controller's Connect recomputes it right
        /// after. TargetVal, EvalExp, Dependents and Precision are left unchanged.
        /// </summary>
        public void SetDefault() {
            MaxVal = DefaultMaxValue;
            MinVal = DefaultMinValue;
            // Written to the field directly, since the stored default is already rounded.
            paramVal = DefaultValue;
            Factor = 1.0f;
            isChanged = false;
        }
    }
}
