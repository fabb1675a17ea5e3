/*
 * Checks the custom inspector attributes by reflection over a sample class. Each one is expected
 * to count as a PropertyAttribute, enum arguments are kept as integers, and the show and tooltip
 * attributes call a named method on the target object and use what it returns.
 */
using System.Linq;
using System.Reflection;
using Dorretix;
using UnityEngine;
using Xunit;

public class AttributeTests
{
    /// <summary>
    /// Off, On and Auto are 0, 1 and 2, the integers the enum attributes are expected to store.
    /// </summary>
    enum Mode
    {
        Off, On, Auto
    }

    public class Target
    {
        [ArrayElementTitle("Name")] public string[] Titled;
        [ArrayElementTitleByMethod("Title")] public string[] TitledByMethod;
        [ArrayElementTitleByType("Attack")] public string[] TitledByType;
        [ArrayElementTitleWithIndex("Name")] public string[] TitledWithIndex;
        [BitMask(typeof(Mode))] public int Mask;
        [ConditionalEnumHide("Mode", Mode.On)] public int HiddenWhenOn;
        [ConditionalEnumShow("Mode", Mode.On, Mode.Auto)] public int ShownWhenOnOrAuto;
        [ConditionalHide("Shown", true, true)] public int HiddenUnlessShown;
        [ConditionalShow("IsShown")] public int ShownByMethod;
        [DynamicTooltip("Describe")] public int Described;
        [Percentage, ReadOnly, ShowPropertyName, ShowToDeveloper, SortingLayerID, SortingOrderLayer] public float Drawn;
        public bool Shown;

        public bool IsShown() { return Shown; }
        public string Describe() { return "shown: " + Shown; }
    }

    [Fact]
    public void AttributesGoOnFieldsAndAskTheTargetsMethods()
    {
        // Ten fields carry one attribute each and Drawn carries six, so 16 counts every one; Shown
        // carries none.
        Assert.Equal(16, typeof(Target).GetFields().Sum(field => field.GetCustomAttributes<PropertyAttribute>().Count()));
        var enumHide = typeof(Target).GetField("HiddenWhenOn").GetCustomAttribute<ConditionalEnumHideAttribute>();
        // Given one value, the hide attribute holds Mode.On (1) in both slots.
        Assert.Equal((1, 1), (enumHide.EnumValue1, enumHide.EnumValue2));
        var enumShow = typeof(Target).GetField("ShownWhenOnOrAuto").GetCustomAttribute<ConditionalEnumShowAttribute>();
        Assert.Equal((1, 2), (enumShow.EnumValue1, enumShow.EnumValue2));

        var target = new Target { Shown = true };
        Assert.True(new ConditionalShowAttribute("IsShown").ShouldShow(target));
        // The second argument turns the answer round: IsShown returns true, so the attribute says
        // hide.
        Assert.False(new ConditionalShowAttribute("IsShown", true).ShouldShow(target));
        Assert.Equal("shown: True", new DynamicTooltipAttribute("Describe").Tooltip(target));
    }
}
