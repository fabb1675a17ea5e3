using UnityEngine;

namespace Dorretix
{
    /// <summary>
    /// / This PropertyAttribute is used on SerializeFields that are arrays/lists.
    /// It allows the user to specify a variable in each of the elements whose
    /// value will be appended to the array element's title/header. For instance,
    /// if we have an attack struct with a name variable - we will see the names of
    /// the attacks as the element titles in the list if we use the
    /// [ArrayElementTitle("AttackName")] before the attack array variable.
    /// If the variable is an enum, it will display the enum's name. If the variable
    /// is an object, it will take the name of the object. You can also use the
    /// following built-in variables: NiceTypeName
    /// </summary>
    public class ArrayElementTitleAttribute : PropertyAttribute
    {
        public string Varname;
        public ArrayElementTitleAttribute(string ElementTitleVar)
        {
            Varname = ElementTitleVar;
        }
    }

    /// <summary>
    /// This PropertyAttribute is used on SerializeFields that are arrays/lists.
    /// It allows the user to specify a method that will process the array element's
    /// title/header. For instance, if we need to do a translation from a serialized
    /// element to a displayable string.
    /// </summary>
    public class ArrayElementTitleByMethodAttribute : PropertyAttribute
    {
        public string MethodName;
        public ArrayElementTitleByMethodAttribute(string methodName)
        {
            MethodName = methodName;
        }
    }

    /// <summary>
    /// This PropertyAttribute is used on SerializeFields that are arrays/lists.
    /// It allows the user to display the name of the object's type in the array's title.
    /// Optionally, it allows the programmer to specify a string of characters that
    /// will be removed from the array's name.
    /// </summary>
    public class ArrayElementTitleByTypeAttribute : PropertyAttribute
    {
        public string TextToRemove;
        public ArrayElementTitleByTypeAttribute(string _textToRemove)
        {
            TextToRemove = _textToRemove;
        }
        public ArrayElementTitleByTypeAttribute()
        {
            TextToRemove = "";
        }
    }

    /// <summary>
    /// This PropertyAttribute is used on SerializeFields that are arrays/lists.
    /// It allows the user to specify a variable in each of the elements whose
    /// value will be appended to the array element's title/header. For instance,
    /// if we have an attack struct with a name variable - we will see the names of
    /// the attacks as the element titles in the list if we use the
    /// [ArrayElementTitle("AttackName")] before the attack array variable.
    /// If the variable is an enum, it will display the enum's name. If the variable
    /// is an object, it will take the name of the object. You can also use the
    /// following built-in variables: NiceTypeName
    /// </summary>
    public class ArrayElementTitleWithIndexAttribute : PropertyAttribute
    {
        public string Varname;
        public ArrayElementTitleWithIndexAttribute(string ElementTitleVar)
        {
            Varname = ElementTitleVar;
        }
    }

    ///<summary>
    ///This PropertyAttribute is used to create layer masks with custom layer names.
    ///In your object: [BitMask(typeof(Your enum name))] public LayerMask yourLayerMask;
    ///Code: http://answers.unity3d.com/questions/393992/custom-layer-names-in-inspector-dropdown.html
    ///</summary>
    public class BitMaskAttribute : PropertyAttribute
    {
        public System.Type propType;
        public BitMaskAttribute(System.Type aType)
        {
            propType = aType;
        }
    }

    /// <summary>
    /// Adds an ability to hide one field depending on value of another 
    /// (they have to be within one serializable object, cannot be used in non-serializable MonoBehaviour object)
    /// </summary>
    [System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Field | System.AttributeTargets.Property, Inherited = true)]
    public class ConditionalEnumHideAttribute : PropertyAttribute
    {
        public string ConditionalSourceField = "";
        public int EnumValue1;
        public int EnumValue2;

        /// <summary>
        /// With one value, both slots hold it, so any comparison against either slot matches that
        /// single value.
        /// </summary>
        public ConditionalEnumHideAttribute(string conditionalSourceField, object enumValue1)
        {
            this.ConditionalSourceField = conditionalSourceField;
            // The cast unboxes, so each value must be an int or an enum whose underlying type is
            // int. Any other type throws InvalidCastException when the attribute is constructed.
            this.EnumValue1 = (int)enumValue1;
            this.EnumValue2 = (int)enumValue1;
        }

        public ConditionalEnumHideAttribute(string conditionalSourceField, object enumValue1, object enumValue2)
        {
            this.ConditionalSourceField = conditionalSourceField;
            this.EnumValue1 = (int)enumValue1;
            this.EnumValue2 = (int)enumValue2;
        }
    }


    /// <summary>
    /// Adds an ability to show one field depending on value of another 
    /// (they have to be within one serializable object, cannot be used in non-serializable MonoBehaviour object)
    /// </summary>
    [System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Field | System.AttributeTargets.Property, Inherited = true)]
    public class ConditionalEnumShowAttribute : PropertyAttribute
    {
        public string ConditionalSourceField = "";
        public int EnumValue1;
        public int EnumValue2;

        /// <summary>
        /// One value is stored in both slots, as in ConditionalEnumHideAttribute. The same int-only
        /// unboxing rule applies.
        /// </summary>
        public ConditionalEnumShowAttribute(string conditionalSourceField, object enumValue1)
        {
            this.ConditionalSourceField = conditionalSourceField;
            this.EnumValue1 = (int)enumValue1;
            this.EnumValue2 = (int)enumValue1;
        }

        public ConditionalEnumShowAttribute(string conditionalSourceField, object enumValue1, object enumValue2)
        {
            this.ConditionalSourceField = conditionalSourceField;
            this.EnumValue1 = (int)enumValue1;
            this.EnumValue2 = (int)enumValue2;
        }
    }


    /// <summary>
    /// Adds an ability to hide one field depending on value of another 
    /// (they have to be within one serializable object, cannot be used in non-serializable MonoBehaviour object)
    ///
    /// I've also included the option to hide it in the inspector, or mark it as read-only.
    /// </summary>
    [System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Field | System.AttributeTargets.Property, Inherited = true)]
    public class ConditionalHideAttribute : PropertyAttribute
    {
        public string ConditionalSourceField = "";
        /// <summary>
        /// No constructor sets this field. It can only be given as a named argument in the
        /// attribute usage.
        /// </summary>
        public string ConditionalSourceField2 = "";
        public bool HideInInspector;
        public bool Inverse;

        /// <summary>
        /// By default the field is hidden rather than shown read-only, and it is not inverted.
        /// </summary>
        public ConditionalHideAttribute(string conditionalSourceField)
        {
            ConditionalSourceField = conditionalSourceField;
            HideInInspector = true;
            Inverse = false;
        }

        public ConditionalHideAttribute(string conditionalSourceField, bool hideInInspector)
        {
            ConditionalSourceField = conditionalSourceField;
            HideInInspector = hideInInspector;
            Inverse = false;
        }


        public ConditionalHideAttribute(string conditionalSourceField, bool hideInInspector, bool inverse)
        {
            ConditionalSourceField = conditionalSourceField;
            HideInInspector = hideInInspector;
            Inverse = inverse;
        }

        /// <summary>
        /// No source field is named here, and HideInInspector defaults to false.
        /// </summary>
        public ConditionalHideAttribute(bool hideInInspector = false)
        {
            ConditionalSourceField = "";
            HideInInspector = hideInInspector;
            Inverse = false;
        }
    }

    /// <inheritdoc/>
    public class ConditionalShowAttribute : PropertyAttribute
    {
        /// <summary>
        /// Holds the name of a method on the target object, not of a field or property.
        /// </summary>
        public string ShouldShowFunction;
        public bool Inverse;

        public ConditionalShowAttribute(string funcName)
        {
            ShouldShowFunction = funcName;
            Inverse = false;
        }

        public ConditionalShowAttribute(string funcName, bool inverse)
        {
            ShouldShowFunction = funcName;
            Inverse = inverse;
        }

        /// <summary>
        /// Type.GetMethod(string) finds public methods only. The method must be public, take no
        /// parameters and return bool. A missing name gives null, so Invoke throws
        /// NullReferenceException. Overloads cause AmbiguousMatchException, and a non-bool return
        /// causes InvalidCastException.
        /// </summary>
        public bool ShouldShow(object targetObject)
        {
            var funcPropInfo = targetObject.GetType().GetMethod(ShouldShowFunction);

            var shouldShow = (bool)funcPropInfo.Invoke(targetObject, null);
            // Inverse flips the method's answer, so one method can drive both show and hide.
            return Inverse ? !shouldShow : shouldShow;
        }
    }

    public class DynamicTooltipAttribute : PropertyAttribute
    {
        /// <summary>
        /// Name of a public, parameterless method on the target that returns the tooltip text.
        /// </summary>
        public string TooltipFunction;

        public DynamicTooltipAttribute(string funcName)
        {
            TooltipFunction = funcName;
        }

        /// <summary>
        /// The lookup rules match ShouldShow. A null return passes through the string cast
        /// unchanged.
        /// </summary>
        public string Tooltip(object targetObject)
        {
            var funcPropInfo = targetObject.GetType().GetMethod(TooltipFunction);
            return (string)funcPropInfo.Invoke(targetObject, null);
        }
    }


    /// <summary>
    /// These attributes carry no data. Unity chooses a property drawer by attribute type, so the
    /// type alone selects the behaviour.
    /// </summary>
    public class PercentageAttribute : PropertyAttribute
    {
        public PercentageAttribute() { }
    }

    public class ReadOnlyAttribute : PropertyAttribute
    {
        public ReadOnlyAttribute() { }
    }

    public class ShowPropertyNameAttribute : PropertyAttribute
    {
        public ShowPropertyNameAttribute() { }
    }

    public class ShowToDeveloperAttribute : PropertyAttribute
    {
        public ShowToDeveloperAttribute() { }
    }

    public class SortingLayerIDAttribute : PropertyAttribute
    {
        public SortingLayerIDAttribute() { }
    }

    public class SortingOrderLayerAttribute : PropertyAttribute
    {
        public SortingOrderLayerAttribute() { }
    }
}
