/*
 * Publishes the app-styling catalog for the Infragistics.Win types through three overrides.
 * GetRoles returns the tree of UI roles, GetSharedObjects returns the styleable shared objects,
 * and GetComponents returns the styleable components, both Infragistics.Win ones and standard
 * Windows Forms controls. Each method fills a fresh local List with newly built definitions and
 * returns it as an array, so the methods share no state and can run in any order. Roles, shared
 * objects and components point at one another only by name strings, so renaming a role means
 * editing every parent argument and RelatedRoles array that spells it. Custom properties are
 * written as six-slot object arrays and turned into AppStyleProperty objects by
 * CreateCustomProperties, which also resolves each description resource key.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Infragistics.Win.AppStyling.Internal
{
    /// <summary>
    /// Overrides the three catalog methods of AssemblyStyleInfo. The class declares no instance
    /// fields, only constants, so an instance carries nothing from one call to the next and one
    /// instance can be queried any number of times.
    /// </summary>
    public class WinAssemblyStyleInfo : Infragistics.Win.AppStyling.Definitions.AssemblyStyleInfo
    {
        #region Constants

        /// <summary>
        /// Slot 0 of each six-slot descriptor row holds the property name, which
        /// CreateCustomProperties casts to string and passes as the first constructor argument.
        /// </summary>
        private const int PropName = 0;
        /// <summary>
        /// Slot 1 holds the property's System.Type, such as typeof(int) or
        /// typeof(System.Drawing.Color), passed as the second constructor argument.
        /// </summary>
        private const int PropType = 1;
        /// <summary>
        /// Slot 2 holds an AppStylePropertyConverter or null; every row written out in
        /// GetSharedObjects leaves it null.
        /// </summary>
        private const int Converter = 2;
        /// <summary>
        /// Slot 3 holds a resource key, not display text; CreateCustomProperties resolves it
        /// through SR.GetString and skips the lookup when the slot is null.
        /// </summary>
        private const int Desc = 3;
        /// <summary>
        /// Slot 4 holds a ValueConstraint or null; among the rows written in GetSharedObjects, only
        /// SegmentWidth, MinimumThumbWidth and MinimumThumbHeight set one.
        /// </summary>
        private const int Constraint = 4;
        /// <summary>
        /// Slot 5 holds the default value, stored as given: enum members, ints and Color.Empty are
        /// boxed, and images default to null.
        /// </summary>
        private const int DefaultValue = 5;

        #endregion // Constants

        #region GetRoles

        /// <summary>
        /// Builds the role tree. Each UIRoleDefinition names a role and its parent by string, and
        /// only Base passes a null parent, which makes it the single root. The arguments after the
        /// parent are optional: a RoleState mask of the states the role can be styled in, a
        /// SupportedRoleProperties mask, or both. For example, ScrollBarArrowLeft climbs through
        /// ScrollBarArrowHorizontal, ScrollBarArrow, ScrollBarButton and Button before reaching
        /// Base, a chain of six names, and SpinButtonLeftPrevItem climbs through SpinButtonLeft,
        /// SpinButtonHorizontal, SpinButton and Button to Base the same way.
        /// </summary>
        public override Infragistics.Win.AppStyling.Definitions.UIRoleDefinition[] GetRoles()
        {
            // The collection initializer keeps source order, and each parent named in it is
            // declared above the role that names it, for instance ToolTip before ToolTipBalloon
            // and EditorControl before UltraProgressBar. The Editor role passes a literal 0 as its
            // third argument, which C# converts to an enum value with no flags set. State masks
            // are written out per role rather than taken from the parent: Button lists Disabled,
            // Normal, MouseOver and Pressed, while DropDownButton beneath it lists only Disabled,
            // Normal and Pressed.
            List<Infragistics.Win.AppStyling.Definitions.UIRoleDefinition> list = new List<Infragistics.Win.AppStyling.Definitions.UIRoleDefinition>{

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("Base",
                    null,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.BorderStyle |
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("Cell",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("Header",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("Row",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SplitBox",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SplitterBar",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SplitterBarIntersection",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ControlArea",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("Button",
                    "Base",
                    RoleState.Disabled | RoleState.Normal | RoleState.MouseOver | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ToolTip",
                    "Base",
                    RoleState.Normal, 
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ToolTipTitle",
                    "Base",
                    RoleState.Normal, 
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None),


                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ToolTipBalloon",
                    "ToolTip",
                    RoleState.Normal, 
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ToolTipBalloonTitle",
                    "ToolTipTitle",
                    RoleState.Normal, 
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None),


                // UltraEditors roles

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ProgressBarFill",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("MaskLiteralChar",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("MaskPromptChar",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("Editor",
                    "Base",
                    0),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("EditorControl",
                    "ControlArea",
                    RoleState.Normal),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("NullText",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("DotNetMonthDropDown",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("DotNetMonthDropDownTitle",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ComboValueListDropDown",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ValueList",
                    "Base"),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ValueListItem",
                    "Base",
                    RoleState.Normal | RoleState.MouseOver),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("DropDownButton",
                    "Button",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ComboDropDownButton",
                    "DropDownButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("InkEditorPopupButton",
                    "Button",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("Link",
                    "Base",
                    RoleState.Normal |
                    RoleState.MouseOver |
                    RoleState.Visited |
                    RoleState.Active),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("CheckEditorBase",
                    "Editor",
                    RoleState.MouseOver |
                    RoleState.Disabled |
                    RoleState.ReadOnly |
                    RoleState.Indeterminate |
                    RoleState.Checked),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("CheckEditor",
                    "CheckEditorBase",
                    RoleState.MouseOver |
                    RoleState.Disabled |
                    RoleState.ReadOnly |
                    RoleState.Indeterminate |
                    RoleState.Checked),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("CheckEditorWithButton",
                    "CheckEditorBase",
                    RoleState.MouseOver |
                    RoleState.Disabled |
                    RoleState.ReadOnly |
                    RoleState.Indeterminate |
                    RoleState.Checked),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ToggleButton",
                    "Button",
                    RoleState.Normal),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("CheckEditorCustomToggleButton",
                    "ToggleButton",
                    RoleState.MouseOver |
                    RoleState.Disabled |
                    RoleState.ReadOnly |
                    RoleState.Indeterminate |
                    RoleState.Checked |
                    RoleState.Normal |
                    RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("OptionSetEditorItem",
                    "Base",
                    RoleState.Normal |
                    RoleState.ReadOnly),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButton",
                    "Button",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonHorizontal",
                    "SpinButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonLeft",
                    "SpinButtonHorizontal",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonLeftPrevItem",
                    "SpinButtonLeft",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonLeftPrevPage",
                    "SpinButtonLeft",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonLeftMinValue",
                    "SpinButtonLeft",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonRight",
                    "SpinButtonHorizontal",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonRightNextItem",
                    "SpinButtonRight",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonRightNextPage",
                    "SpinButtonRight",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonRightMaxValue",
                    "SpinButtonRight",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonVertical",
                    "SpinButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonUp",
                    "SpinButtonVertical",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonUpPrevItem",
                    "SpinButtonUp",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonUpPrevPage",
                    "SpinButtonUp",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonUpMinValue",
                    "SpinButtonUp",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonDown",
                    "SpinButtonVertical",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonDownNextItem",
                    "SpinButtonDown",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonDownNextPage",
                    "SpinButtonDown",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinButtonDownMaxValue",
                    "SpinButtonDown",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("EditorButton",
                    "Button",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("DropDownEditorButton",
                    "DropDownButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("AutoRepeatEditorButton",
                    "EditorButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("SpinEditorButton",
                    "SpinButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("StateEditorButton",
                    "ToggleButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.MouseOver | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),


                // TrackBarEditor specific
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarButton",
                    "Button",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarDecrementButton",
                    "TrackBarButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarDecrementButtonHorizontal",
                    "TrackBarDecrementButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarDecrementButtonVertical",
                    "TrackBarDecrementButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarIncrementButton",
                    "TrackBarButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarIncrementButtonHorizontal",
                    "TrackBarIncrementButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarIncrementButtonVertical",
                    "TrackBarIncrementButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMaxButton",
                    "TrackBarButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMaxButtonHorizontal",
                    "TrackBarMaxButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMaxButtonVertical",
                    "TrackBarMaxButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMinButton",
                    "TrackBarButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMinButtonHorizontal",
                    "TrackBarMinButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMinButtonVertical",
                    "TrackBarMinButton",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarThumb",
                    "Base",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarThumbHorizontal",
                    "TrackBarThumb",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarThumbVertical",
                    "TrackBarThumb",
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle),

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarTrack",
                    "Base",
                    RoleState.Normal),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarTrackHorizontal",
                    "TrackBarTrack",
                    RoleState.Normal),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarTrackVertical",
                    "TrackBarTrack",
                    RoleState.Normal),  
      
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarTickmarks",
                    "Base",
                    RoleState.Normal),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMajorTickmarks",
                    "TrackBarTickmarks",
                    RoleState.Normal),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMinorTickmarks",
                    "TrackBarTickmarks",
                    RoleState.Normal),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TrackBarMidpointTickmarks",
                    "TrackBarTickmarks",
                    RoleState.Normal),

                // end TrackBarEditor specific roles

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ExpansionIndicator",
                    "Base",
                    RoleState.Disabled | RoleState.Normal,
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.BorderStyle),
                    
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("UltraProgressBar",
                    "EditorControl",
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.BorderStyle),


                                    
                // UltraScrollBar roles

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarIntersection", 
                    "Base"), //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBar", 
                    "Base"), //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrack", 
                    "Base"), //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackSection", 
                    "Base", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarButton", 
                    "Button", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled, Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarHorizontal", 
                    "ScrollBar"), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarVertical", 
                    "ScrollBar"), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarMinMax", 
                    "ScrollBarButton", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarArrow", 
                    "ScrollBarButton", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarThumb", 
                    "ScrollBarButton", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackHorizontal", 
                    "ScrollBarTrack"), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackVertical", 
                    "ScrollBarTrack"), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackSectionHorizontal", 
                    "ScrollBarTrackSection", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackSectionVertical", 
                    "ScrollBarTrackSection", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackSectionLeft", 
                    "ScrollBarTrackSectionHorizontal", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackSectionRight", 
                    "ScrollBarTrackSectionHorizontal", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackSectionTop", 
                    "ScrollBarTrackSectionVertical", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarTrackSectionBottom", 
                    "ScrollBarTrackSectionVertical", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarThumbHorizontal", 
                    "ScrollBarThumb", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarThumbVertical", 
                    "ScrollBarThumb", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarMinMaxHorizontal", 
                    "ScrollBarMinMax", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarMinButtonHorizontal", 
                    "ScrollBarMinMaxHorizontal", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarMaxButtonHorizontal", 
                    "ScrollBarMinMaxHorizontal", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarMinMaxVertical", 
                    "ScrollBarMinMax", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarMinButtonVertical", 
                    "ScrollBarMinMaxVertical", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarMaxButtonVertical", 
                    "ScrollBarMinMaxVertical", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarArrowHorizontal", 
                    "ScrollBarArrow", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarArrowLeft", 
                    "ScrollBarArrowHorizontal", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarArrowRight", 
                    "ScrollBarArrowHorizontal", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarArrowVertical", 
                    "ScrollBarArrow", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarArrowUp", 
                    "ScrollBarArrowVertical", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ScrollBarArrowDown", 
                    "ScrollBarArrowVertical", 
                    RoleState.Normal | RoleState.MouseOver | RoleState.Disabled), 
                    //  roleName, parentRole, supportedStates








	// UltraTabControl
	

				// UIElement/UITabItem
				
				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItem", 
					"Base", 
					RoleState.Normal | RoleState.MouseOver | RoleState.Selected,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemHorizontal", 
					"TabItem", 
					RoleState.Normal | RoleState.MouseOver | RoleState.Selected,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole, supportedStates, supportedProperties

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemHorizontalTop", 
					"TabItemHorizontal", 
					RoleState.Normal | RoleState.MouseOver | RoleState.Selected,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole, supportedStates , supportedProperties

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemHorizontalBottom", 
					"TabItemHorizontal", 
					RoleState.Normal | RoleState.MouseOver | RoleState.Selected,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole, supportedStates , supportedProperties

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemVertical", 
					"TabItem", 
					RoleState.Normal | RoleState.MouseOver | RoleState.Selected,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole, supportedStates , supportedProperties

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemVerticalLeft", 
					"TabItemVertical", 
					RoleState.Normal | RoleState.MouseOver | RoleState.Selected,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole, supportedStates , supportedProperties

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemVerticalRight", 
					"TabItemVertical", 
					RoleState.Normal | RoleState.MouseOver | RoleState.Selected,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole, supportedStates , supportedProperties

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemArea", 
					"Base"), //  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemAreaVertical", 
					"TabItemArea"), //  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemAreaVerticalLeft", 
					"TabItemAreaVertical"), //  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemAreaVerticalRight", 
					"TabItemAreaVertical"), //  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemAreaHorizontal", 
					"TabItemArea"), 
					//  roleName, parentRole

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemAreaHorizontalTop", 
					"TabItemAreaHorizontal"), //  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabItemAreaHorizontalBottom", 
					"TabItemAreaHorizontal"), //  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabClientArea", 
					"Base"), 
					//  roleName, parentRole

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabClientAreaVertical", 
					"TabClientArea"), 
					//  roleName, parentRole

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabClientAreaHorizontal", 
					"TabClientArea"), 
					//  roleName, parentRole

				// UITabButton
				
				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabButton", 
					"Button", 
                    RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabCloseButton", 
					"TabButton", 
					RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole 

				new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("TabListButton", 
					"TabButton", 
					RoleState.Disabled | RoleState.Normal | RoleState.Pressed,
					Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.None), 
					//  roleName, parentRole 



    // UltraMessageBox roles

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("MessageBox", 
                    "Base"),
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("MessageBoxHeader", 
                    "Base"),
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("MessageBoxContentArea", 
                    "Base"),
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("MessageBoxButtonArea", 
                    "Base"),
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("MessageBoxFooter", 
                    "Base"),
                    //  roleName, parentRole 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("MessageBoxButton", 
                    "Button", 
                    RoleState.Disabled | RoleState.Normal | RoleState.MouseOver | RoleState.Pressed, 
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.ButtonStyle), 
                    //  roleName, parentRole 


    // UltraActivityIndicator roles
                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ActivityIndicator", 
                    "Base", 
                    Infragistics.Win.AppStyling.Definitions.SupportedRoleProperties.BorderStyle), 

                new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition("ActivityIndicator_MarqueeFill", 
                    "Base")

                    
            };

            // ToArray copies the list into a new array. Every definition is constructed inside
            // this call, so each call returns its own array of distinct objects, and replacing an
            // element of one returned array leaves the array from another call unchanged.
            return list.ToArray();
        }

        #endregion // GetRoles

        #region GetSharedObjects

        /// <summary>
        /// Describes each styleable type, such as ProgressBarEditor, ScrollBarLook or
        /// TrackBarEditor, as a SharedObjectDefinition keyed by a name string. Each region creates
        /// one definition and may attach custom properties built from descriptor rows, related role
        /// names and related shared-object names, and then adds the definition to the list. The
        /// seventeen regions run in a fixed sequence, and the definitions come back in that order.
        /// </summary>
        public override Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition[] GetSharedObjects()
        {
            // Starts empty with default capacity and holds seventeen definitions by the return,
            // one for each region below.
            List<Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition> list = new List<Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition>(
            );

            // Reused for every region. list.Add stores the current reference before def is pointed
            // at the next new definition, so entries already added are not overwritten.
            Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition def;
            // Reassigned per region to a fresh outer array whose elements are six-slot rows in the
            // order name, type, converter, description key, constraint, default.
            // CreateCustomProperties casts each element to object[], so a row in any other shape
            // fails at run time with an invalid cast or an index error.
            object[] propInfos;

            // --------------------------------------------------------------------------------------------
            // ProgressBarEditor

            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("ProgressBarEditor",
                typeof(Infragistics.Win.UltraWinProgressBar.ProgressBarEditor),
                new string[] { "ProgressBarFill" });


            // ProgressBarEditor Custom Properties
            propInfos = new object[] { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                new object[]{ 
                    "ProgressBarStyle", 
                    typeof( Infragistics.Win.UltraWinProgressBar.ProgressBarStyle),
                    null, 
                    "LD_UltraProgressBar_P_Style",
                    null, 
                    Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Default },

                new object[]{ 
                    "SegmentWidth", 
                    typeof(int),
                    null, 
                    "LD_UltraProgressBar_P_SegmentWidth",
                    new ValueConstraint() { MinInclusive = -1 }, 
                    -1 }
            };

            // Converts the two ProgressBarEditor rows. ProgressBarStyle defaults to
            // ProgressBarStyle.Default. SegmentWidth has a constraint with MinInclusive -1 and a
            // default of -1, so its default sits exactly on the lower bound of its own range. This
            // definition's roles came in through the constructor's third argument, a string array
            // holding only ProgressBarFill.
            def.CustomProperties = CreateCustomProperties( propInfos );
            
            // ProgressBarEditor is added first, so it is element 0 of the returned array.
            list.Add(def);

            #region EditorWithMask

            // Uses the two-argument constructor, which takes no role array; the related roles for
            // EditorWithMask are assigned afterwards through RelatedRoles.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("EditorWithMask",
                typeof(Infragistics.Win.EditorWithMask));

            // EditorWithMask Custom Properties:
            propInfos = new object[] { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                new object[]{ "SelectedTextForeColor", typeof(System.Drawing.Color), null, "LD_EditorWithMask_P_SelectedTextForeColor",  null, System.Drawing.Color.Empty },
                new object[]{ "SelectedTextBackColor", typeof(System.Drawing.Color), null, "LD_EditorWithMask_P_SelectedTextBackColor",  null, System.Drawing.Color.Empty }
            };

            // Produces two Color properties for selected text, fore and back. Both default to
            // Color.Empty, neither is constrained, and both pass a null converter.
            def.CustomProperties = CreateCustomProperties(propInfos);

            // EditorWithMask RelatedRoles
            def.RelatedRoles = new string[]{
                "MaskLiteralChar", 
                "MaskPromptChar", 
                "NullText",       
                "SpinButtonDown", 
                "SpinButtonUp",   
                "EditorButton",   
                "AutoRepeatEditorButton",
                "StateEditorButton", 
                "DropDownEditorButton",
                "SpinEditorButton",
            };

            // EditorWithMask is added with ten related roles: the mask literal and prompt
            // character roles, NullText, SpinButtonDown and SpinButtonUp, and five editor button
            // roles. It names the up and down spin buttons themselves, while EditorWithText below
            // names their MinValue, PrevItem, PrevPage, MaxValue, NextItem and NextPage children
            // instead.
            list.Add(def);

            #endregion //EditorWithMask

            #region EditorWithText

            // Built like EditorWithMask, with no role array in the constructor. Its one custom
            // property is an Image whose default is null rather than an empty value.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("EditorWithText",
                typeof(Infragistics.Win.EditorWithText));

            // EditorWithText Custom Properties
            propInfos = new object[] { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                new object[]{ "OverflowIndicatorImage", typeof(System.Drawing.Image), null, "LD_EditorWithText_P_OverflowIndicatorImage",  null, null },
            };

            // The single-row propInfos yields a one-element AppStyleProperty array. The trailing
            // comma inside the array initializer is allowed by C# and adds no element, so the
            // length stays 1.
            def.CustomProperties = CreateCustomProperties(propInfos); 
          
            // EditorWithText RelatedRoles
            def.RelatedRoles = new string[]{
                "NullText",       
                "EditorButton",   
                "AutoRepeatEditorButton",
                "StateEditorButton", 
                "DropDownEditorButton",
                "SpinEditorButton",
                "SpinButtonDownMaxValue",
                "SpinButtonDownNextItem",
                "SpinButtonDownNextPage",
                "SpinButtonUpMinValue",
                "SpinButtonUpPrevItem",
                "SpinButtonUpPrevPage", 
            };

            // EditorWithText is added with twelve related roles: NullText, five editor button
            // roles and the six leaf spin button roles. FormattedLinkEditor below repeats the same
            // eleven button roles, with Link in place of NullText.
            list.Add(def);

            #endregion //EditorWithText

            #region EmbeddableImageRenderer

            // Passes an empty string array as the role argument, so this definition gets no roles
            // from the constructor, and no RelatedRoles assignment follows.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("EmbeddableImageRenderer",
                typeof(Infragistics.Win.EmbeddableImageRenderer), new string[0]);

            // EmbeddableImageRenderer Custom Properties
            propInfos = new object[] { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                new object[]{ "BorderShadowColor", typeof(System.Drawing.Color), null, "LD_EmbeddableImageRenderer_P_BorderShadowColor",  null, System.Drawing.Color.Empty },                    
                new object[]{ "DefaultImage", typeof(System.Drawing.Image), null, "LD_EmbeddableImageRenderer_P_DefaultImage",  null, null },
                new object[]{ "TransparentColor", typeof(System.Drawing.Color), null, "LD_EmbeddableImageRenderer_P_TransparentColor",  null, System.Drawing.Color.Empty },
            };
            
            // Three properties result. BorderShadowColor and TransparentColor default to
            // Color.Empty, DefaultImage defaults to null, and none has a constraint.
            def.CustomProperties = CreateCustomProperties(propInfos);
            
            // EmbeddableImageRenderer is added with custom properties only; it names no related
            // roles or related shared objects.
            list.Add(def);

            #endregion //EmbeddableImageRenderer

            #region CheckEditor

            // No CustomProperties assignment is made for CheckEditor; its only configuration is
            // the RelatedRoles array that follows.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("CheckEditor",
                typeof(Infragistics.Win.CheckEditor));

            // CheckEditor RelatedRoles
            def.RelatedRoles = new string[]{
                "CheckEditor", 
                "CheckEditorCustomToggleButton", 
                "CheckEditorWithButton", 
            };

            // The three related roles are CheckEditor, CheckEditorCustomToggleButton and
            // CheckEditorWithButton. The same string CheckEditor names both this shared object and
            // a role from GetRoles, and the two live in separate returned arrays.
            list.Add(def);

            #endregion //CheckEditor

            #region ColorPickerEditor

            // ColorPickerEditor gets one related role, DropDownButton, and one related shared
            // object, EditorWithText.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("ColorPickerEditor",
                typeof(Infragistics.Win.ColorPickerEditor));

            // ColorPickerEditor RelatedRoles
            def.RelatedRoles = new string[]{
                "DropDownButton"
            };

            // ColorPickerEditor RelatedSharedObjects
            def.RelatedSharedObjects = new string[]{
                "EditorWithText",
            };
           
            // The related shared-object entry is the name string EditorWithText, the same text
            // passed as the name when that definition was built above.
            list.Add(def);

            #endregion //ColorPickerEditor
            
            #region EditorWithCombo

            // EditorWithCombo names ValueList and EditorWithText as related shared objects.
            // ValueList is only defined later in this method, in its own region, so these name
            // lists do not follow the order in which definitions are added.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("EditorWithCombo", typeof(Infragistics.Win.EditorWithCombo));
                
            // EditorWithCombo RelatedSharedObjects
            def.RelatedSharedObjects = new string[]{
                "ValueList",
                "EditorWithText",
            };

            // EditorWithCombo RelatedRoles
            def.RelatedRoles = new string[]{
                "ComboDropDownButton", 
                "ComboValueListDropDown",
            };

            // ComboDropDownButton sits under DropDownButton in the role tree, and
            // ComboValueListDropDown sits directly under Base.
            list.Add(def);

            #endregion //EditorWithCombo

            #region FontNameEditor

            // FontNameEditor, TimeZoneEditor and DateTimeEditor each name EditorWithCombo as a
            // related shared object, and EditorWithCombo in turn names ValueList and
            // EditorWithText, which gives a two-level chain of shared-object names.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("FontNameEditor",
                typeof(Infragistics.Win.FontNameEditor));

            // FontNameEditor RelatedSharedObjects
            def.RelatedSharedObjects = new string[]{
                "EditorWithCombo",
            };            

            // FontNameEditor is added with no custom properties or related roles of its own; its
            // only link is the EditorWithCombo name.
            list.Add(def);

            #endregion //FontNameEditor

            #region FormattedLinkEditor

            // FormattedLinkEditor takes its type from the FormattedLinkLabel namespace and uses
            // the two-argument constructor, so all of its roles come from the RelatedRoles
            // assignment below.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("FormattedLinkEditor",
                typeof(Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor));


            // FormattedLinkEditor RelatedRoles
            def.RelatedRoles = new string[]{
                "Link",           
                "EditorButton",   
                "AutoRepeatEditorButton",
                "StateEditorButton", 
                "DropDownEditorButton",
                "SpinEditorButton",
                "SpinButtonDownMaxValue",
                "SpinButtonDownNextItem",
                "SpinButtonDownNextPage",
                "SpinButtonUpMinValue",
                "SpinButtonUpPrevItem",
                "SpinButtonUpPrevPage",
            };
            
            // Added with twelve related roles and no custom properties. Link is the role whose
            // mask in GetRoles includes Visited and Active alongside Normal and MouseOver.
            list.Add(def);

            #endregion //FormattedLinkEditor

            #region ValueList

            // ValueList is the name of this shared object and also of a role. RelatedRoles lists
            // that role together with ValueListItem, whose state mask is Normal and MouseOver.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("ValueList",
                typeof(Infragistics.Win.ValueList));

            // ValueList RelatedRoles
            def.RelatedRoles = new string[]{
                "ValueList",
                "ValueListItem",
            };

            // ValueList is added tenth, after EditorWithCombo has already named it as a related
            // shared object.
            list.Add(def);

            #endregion //ValueList

            #region OptionSetEditor

            // OptionSetEditor links only to OptionSetEditorItem, a role whose states are Normal
            // and ReadOnly.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("OptionSetEditor",
                typeof(Infragistics.Win.OptionSetEditor));
            
            // OptionSetEditor RelatedRoles
            def.RelatedRoles = new string[]{
                "OptionSetEditorItem", 
            };

            // Added with no custom properties and no related shared objects.
            list.Add(def);

            #endregion //OptionSetEditor

            #region TimeZoneEditor

            // TimeZoneEditor is set up like FontNameEditor, differing only in name and type; both
            // point solely at EditorWithCombo.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("TimeZoneEditor",
                typeof(Infragistics.Win.TimeZoneEditor));           

            // TimeZoneEditor RelatedSharedObjects
            def.RelatedSharedObjects = new string[]{
                "EditorWithCombo"
            };

            list.Add(def);

            #endregion //TimeZoneEditor

            #region DateTimeEditor

            // DateTimeEditor combines seven related roles, DropDownButton plus the six leaf spin
            // button roles, with EditorWithCombo as its related shared object.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("DateTimeEditor",
                typeof(Infragistics.Win.DateTimeEditor));

            // DateTimeEditor RelatedRoles
            def.RelatedRoles = new string[]{
             "DropDownButton",
             "SpinButtonDownMaxValue",
             "SpinButtonDownNextItem",
             "SpinButtonDownNextPage",
             "SpinButtonUpMinValue",
             "SpinButtonUpPrevItem",
             "SpinButtonUpPrevPage",
            };

            // DateTimeEditor RelatedSharedObjects
            def.RelatedSharedObjects = new string[]{
                "EditorWithCombo",
            };

            // DateTimeEditor is added thirteenth and is the last of the editor definitions before
            // ScrollBar.
            list.Add(def);

            #endregion //DateTimeEditor
             
            #region ScrollBar

            // ScrollBar is keyed to the ScrollBarLook type and receives 19 roles through the
            // constructor: the intersection, four arrows, four min and max buttons, both
            // orientations, both tracks, both thumbs and four track sections. Each of these roles
            // has no children in GetRoles, and intermediate roles such as ScrollBarArrow,
            // ScrollBarMinMax and ScrollBarTrackSection are not included.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("ScrollBar",
                typeof(Infragistics.Win.UltraWinScrollBar.ScrollBarLook), new string[] {
                    "ScrollBarIntersection",
                    "ScrollBarArrowDown", "ScrollBarArrowUp", "ScrollBarArrowLeft", 
                      "ScrollBarArrowRight",
                    "ScrollBarMaxButtonHorizontal", "ScrollBarMinButtonHorizontal",
                      "ScrollBarMaxButtonVertical", "ScrollBarMinButtonVertical",
                    "ScrollBarHorizontal", "ScrollBarVertical",
                    "ScrollBarTrackHorizontal", "ScrollBarTrackVertical",
                    "ScrollBarThumbHorizontal", "ScrollBarThumbVertical",
                    "ScrollBarTrackSectionTop", "ScrollBarTrackSectionBottom", 
                      "ScrollBarTrackSectionLeft", "ScrollBarTrackSectionRight"
                });

            // ScrollBar Custom Properties

            ValueConstraint doubleMinWidthConstraint = new ValueConstraint() { MinInclusive = 0 };

            // MinimumThumbWidth and MinimumThumbHeight both reference the single
            // doubleMinWidthConstraint instance built just above, with MinInclusive 0 and a
            // default of 0, so a change to that object reaches both properties. The other three
            // rows take enum defaults and no constraint.
            propInfos = new object[] { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                new object[]{ "ScrollBarArrowStyle", typeof(Infragistics.Win.UltraWinScrollBar.ScrollBarArrowStyle), null, "LD_ScrollBarLook_P_ScrollBarArrowStyle", null, Infragistics.Win.UltraWinScrollBar.ScrollBarArrowStyle.Default },
                new object[]{ "ShowMinMaxButtons", typeof(Infragistics.Win.DefaultableBoolean), null, "LD_ScrollBarLook_P_ShowMinMaxButtons", null, Infragistics.Win.DefaultableBoolean.Default },     
                new object[]{ "MinimumThumbWidth", typeof(int), null, "LD_ScrollBarLook_P_MinimumThumbWidth", doubleMinWidthConstraint, 0 },
                new object[]{ "MinimumThumbHeight", typeof(int), null, "LD_ScrollBarLook_P_MinimumThumbHeight", doubleMinWidthConstraint, 0 },
                new object[]{ "ViewStyle", typeof(Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle), null, "LD_ScrollBarLook_P_ViewStyle", null, Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Default },
            };

            // Produces five AppStyleProperty objects in row order. ShowMinMaxButtons is typed
            // DefaultableBoolean and starts at that type's Default member rather than true or
            // false.
            def.CustomProperties = CreateCustomProperties( propInfos );
            
            // ScrollBar is added fourteenth. Its roles were given to the constructor, and no
            // RelatedRoles assignment follows.
            list.Add(def);

            #endregion //ScrollBar

            #region ToolTip

            // ToolTip uses the two-argument constructor and then receives both custom properties
            // and related roles.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("ToolTip",
                typeof(Infragistics.Win.ToolTip));
                       
            // ToolTip Custom Properties
            propInfos = new object[] { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                new object[]{ "ToolTipBorderStyle", typeof(ToolTipBorderStyle), null, "LD_ToolTip_P_BorderStyle",  null, ToolTipBorderStyle.Default },
                new object[]{ "LeftMargin", typeof(Infragistics.Win.DefaultableInteger), null, "LD_ToolTip_P_LeftMargin",  null, Infragistics.Win.DefaultableInteger.Default },
                new object[]{ "RightMargin", typeof(Infragistics.Win.DefaultableInteger), null, "LD_ToolTip_P_RightMargin",  null, Infragistics.Win.DefaultableInteger.Default },
                new object[]{ "TopMargin", typeof(Infragistics.Win.DefaultableInteger), null, "LD_ToolTip_P_TopMargin",  null, Infragistics.Win.DefaultableInteger.Default },
                new object[]{ "BottomMargin", typeof(Infragistics.Win.DefaultableInteger), null, "LD_ToolTip_P_BottomMargin",  null, Infragistics.Win.DefaultableInteger.Default },
            };

            // Five properties result. ToolTipBorderStyle is typed by the enum of the same name,
            // and the left, right, top and bottom margins are DefaultableInteger values, each
            // defaulting to DefaultableInteger.Default.
            def.CustomProperties = CreateCustomProperties(propInfos);

            // tooltip roles
            def.RelatedRoles = new string[]{
                "ToolTip",
                "ToolTipTitle",
                "ToolTipBalloon",
                "ToolTipBalloonTitle",
            };

            // The related roles are the four tooltip roles; in GetRoles, ToolTipBalloon and
            // ToolTipBalloonTitle are children of ToolTip and ToolTipTitle.
            list.Add(def);

            #endregion //ToolTip

            #region DragDropIndicatorManager

            // DragDropIndicatorManager is styled through custom properties only; it gets no roles
            // and no related shared objects.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("DragDropIndicatorManager",
                typeof(Infragistics.Win.DragDropIndicatorManager));
                       
            // DragDropIndicatorManager Custom Properties
            propInfos = new object[] { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                new object[]{ "DropIndicatorColor", typeof(System.Drawing.Color), null, "LD_DragDropIndictor_P_DropIndicatorColor",  null, System.Drawing.Color.Empty },
                new object[]{ "TopArrowImage", typeof(System.Drawing.Image), null, "LD_DragDropIndictor_P_TopArrowImage",  null, null },
                new object[]{ "BottomArrowImage", typeof(System.Drawing.Image), null, "LD_DragDropIndictor_P_BottomArrowImage",  null, null },
                new object[]{ "LeftArrowImage", typeof(System.Drawing.Image), null, "LD_DragDropIndictor_P_LeftArrowImage",  null, null },
                new object[]{ "RightArrowImage", typeof(System.Drawing.Image), null, "LD_DragDropIndictor_P_RightArrowImage",  null, null },
            };

            // Five rows: DropIndicatorColor defaults to Color.Empty, and four arrow images for
            // top, bottom, left and right default to null. Their description keys share one prefix
            // and are resolved one at a time inside CreateCustomProperties.
            def.CustomProperties = CreateCustomProperties(propInfos);
            
            // Added sixteenth, which leaves TrackBarEditor as the final entry.
            list.Add(def);

            #endregion //DragDropIndicatorManager

            #region TrackBarEditor

            // TrackBarEditor passes all 23 of its roles to the constructor. Unlike the ScrollBar
            // array, this one also includes the intermediate TrackBarButton,
            // TrackBarDecrementButton, TrackBarThumb, TrackBarTrack and TrackBarTickmarks roles
            // next to their horizontal and vertical children.
            def = new Infragistics.Win.AppStyling.Definitions.SharedObjectDefinition("TrackBarEditor",
                typeof(Infragistics.Win.TrackBarEditor),
                new string[] {
                    // TrackBarEditor specific roles
                    "TrackBarButton", 
                    "TrackBarDecrementButton",
                    "TrackBarDecrementButtonHorizontal",
                    "TrackBarDecrementButtonVertical",
                    "TrackBarIncrementButton",
                    "TrackBarIncrementButtonHorizontal",
                    "TrackBarIncrementButtonVertical",
                    "TrackBarMaxButton",
                    "TrackBarMaxButtonHorizontal",
                    "TrackBarMaxButtonVertical",
                    "TrackBarMinButton",
                    "TrackBarMinButtonHorizontal",
                    "TrackBarMinButtonVertical",
                    "TrackBarThumb",
                    "TrackBarThumbHorizontal",
                    "TrackBarThumbVertical",
                    "TrackBarTrack",
                    "TrackBarTrackHorizontal",
                    "TrackBarTrackVertical",
                    "TrackBarTickmarks",
                    "TrackBarMajorTickmarks",
                    "TrackBarMidpointTickmarks",
                    "TrackBarMinorTickmarks"
                });


            // TrackBarEditor Custom Properties
            propInfos = new object[] { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                new object[]{ "ButtonSize", typeof(System.Drawing.Size), null, "LD_TrackBar_P_ButtonSize", null, Infragistics.Win.UltraWinEditors.TrackBarButtonSettings.DefaultStandardButtonSize },

                new object[]{ "MajorTickmarkExtent", typeof(int), null, "LD_TrackBar_P_MajorTickmarkExtent", null, 5 },
                new object[]{ "MajorTickmarkLocation", typeof(Infragistics.Win.UltraWinEditors.TickmarkLocation), null, "LD_TrackBar_P_MajorTickmarkLocation", null, Infragistics.Win.UltraWinEditors.TickmarkLocation.BottomOrRight },
                new object[]{ "MajorTickmarkThickness", typeof(int), null, "LD_TrackBar_P_MajorTickmarkThickness", null, 1 },

                new object[]{ "MidpointTickmarkExtent", typeof(int), null, "LD_TrackBar_P_MidpointTickmarkExtent", null, 8 },
                new object[]{ "MidpointTickmarkLocation", typeof(Infragistics.Win.UltraWinEditors.TickmarkLocation), null, "LD_TrackBar_P_MidpointTickmarkLocation", null, Infragistics.Win.UltraWinEditors.TickmarkLocation.Center },
                new object[]{ "MidpointTickmarkThickness", typeof(int), null, "LD_TrackBar_P_MidpointTickmarkThickness", null, 1 },

                new object[]{ "MinorTickmarkExtent", typeof(int), null, "LD_TrackBar_P_MinorTickmarkExtent", null, 3 },
                new object[]{ "MinorTickmarkLocation", typeof(Infragistics.Win.UltraWinEditors.TickmarkLocation), null, "LD_TrackBar_P_MinorTickmarkLocation", null, Infragistics.Win.UltraWinEditors.TickmarkLocation.BottomOrRight },
                new object[]{ "MinorTickmarkThickness", typeof(int), null, "LD_TrackBar_P_MinorTickmarkThickness", null, 1 },

                new object[]{ "TrackThickness", typeof(int), null, "LD_TrackBar_P_TrackThickness", null, -1 },

                new object[]{ "ViewStyle", typeof(Infragistics.Win.UltraWinEditors.TrackBarViewStyle), null, "LD_TrackBar_P_ViewStyle", null, Infragistics.Win.UltraWinEditors.TrackBarViewStyle.Default },
            };

            // Twelve properties result. ButtonSize takes its default from
            // TrackBarButtonSettings.DefaultStandardButtonSize, read when this method runs. The
            // tickmark extents are 5 for major, 8 for midpoint and 3 for minor, each with
            // thickness 1; midpoint marks default to Center, and major and minor marks default to
            // BottomOrRight. TrackThickness defaults to -1 and, like every row here, has no
            // constraint.
            def.CustomProperties = CreateCustomProperties(propInfos);

            // TrackBarEditor is the seventeenth and final shared object.
            list.Add(def);

            #endregion //TrackBarEditor

            // Copies the seventeen definitions into a fresh array in the order they were added.
            return list.ToArray();
        }
        #endregion // GetSharedObjects

        #region GetComponents

        /// <summary>
        /// Describes the components that can take app styles: five from the Infragistics.Win
        /// namespaces, followed by 24 standard Windows Forms controls registered under names
        /// beginning with Inbox. Each ComponentRoleDefinition pairs a name with a type and sets
        /// some of SupportedProperties, RelatedRoles, EditorType, CustomProperties and the
        /// UsesScrollbars or UsesToolTips flags. Custom properties for the first five are built by
        /// hand or omitted, and every Inbox entry builds them with CreateCustomProperties from
        /// PropInfo rows of InboxControlStyler.
        /// </summary>
        public override Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition[] GetComponents()
        {
            // Holds 29 definitions by the return: the five Infragistics.Win components first, then
            // the 24 Inbox entries.
            List<Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition> list = 
                new List<Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition>();

            // Reused for every block, as in GetSharedObjects; each Add captures the current object
            // before def is assigned the next one.
            Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition def;

            // --------------------------------------------------------------------------------------------
            // UltraProgressBar

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "UltraProgressBar", 
                typeof(Infragistics.Win.UltraWinProgressBar.UltraProgressBar));


            // Points the component at ProgressBarEditor, the same type registered as a shared
            // object with the ProgressBarFill role in GetSharedObjects.
            def.EditorType = typeof(Infragistics.Win.UltraWinProgressBar.ProgressBarEditor);

            // Names the role UltraProgressBar, which sits under EditorControl in GetRoles and
            // supports BorderStyle.
            def.RelatedRoles = new string[]{
                "UltraProgressBar", 
            };

            // Combines three flags. ButtonStyle is not among them, while UltraScrollBar below adds
            // it to the same three.
            def.SupportedProperties = (Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties) (
                    Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.UseOsThemes 
                |   Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.UseFlatMode
                |   Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder
            );

            // UltraProgressBar is element 0 of the returned array.
            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // UltraScrollBar
            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "UltraScrollBar", 
                typeof(Infragistics.Win.UltraWinScrollBar.UltraScrollBar));
                
            // UltraScrollBar sets UsesScrollbars and gets no RelatedRoles, EditorType or
            // CustomProperties in this block.
            def.UsesScrollbars = true;

            // Four flags: ButtonStyle plus the UseOsThemes, UseFlatMode and ResolutionOrder trio
            // that UltraProgressBar uses.
            def.SupportedProperties = (Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties) (
                    Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ButtonStyle 
                |   Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.UseOsThemes
                |   Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.UseFlatMode
                |   Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder
            );

            list.Add(def);
            // --------------------------------------------------------------------------------------------
            // UltraToolTipManager

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "UltraToolTipManager", 
                typeof(Infragistics.Win.UltraWinToolTip.UltraToolTipManager));

            // Built directly with the two-argument AppStyleProperty constructor rather than from a
            // descriptor row, so no converter or constraint is passed; the property type is
            // ToolTipDisplayStyle.
            Infragistics.Win.AppStyling.Definitions.AppStyleProperty appStyleProp = new
                Infragistics.Win.AppStyling.Definitions.AppStyleProperty("DisplayStyle", typeof(Infragistics.Win.ToolTipDisplayStyle));

            appStyleProp.DefaultValue = Infragistics.Win.ToolTipDisplayStyle.Default;
            // The resource key is resolved here when the catalog is built, the same lookup
            // CreateCustomProperties performs for a non-null slot 3, so Description holds the
            // looked-up text rather than the key.
            appStyleProp.Description = Infragistics.Shared.SR.GetString("LD_UltraToolTip_P_DisplayStyle");

            // Wrapped in a one-element array, so DisplayStyle is the component's only custom
            // property.
            def.CustomProperties = new Infragistics.Win.AppStyling.Definitions.AppStyleProperty[] { appStyleProp };

            // UltraToolTipManager sets UsesToolTips and does not set UsesScrollbars.
            def.UsesToolTips = true;

            // Only ResolutionOrder is supported, a single flag with no OR.
            def.SupportedProperties = 
                Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // UltraMessageBoxManager

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "UltraMessageBoxManager", 
                typeof(Infragistics.Win.UltraMessageBox.UltraMessageBoxManager));

            // Allocates a two-slot array whose entries start null. Slots 0 and 1 are filled below
            // before the definition is added, so the added definition carries no null entries.
            def.CustomProperties = new Infragistics.Win.AppStyling.Definitions.AppStyleProperty[2];

            // Style is typed MessageBoxStyle and, like DisplayStyle, is built with the
            // two-argument constructor, so Constraint is never assigned on this path.
            Infragistics.Win.AppStyling.Definitions.AppStyleProperty messageBoxStyleProp = new
                            Infragistics.Win.AppStyling.Definitions.AppStyleProperty("Style", typeof(Infragistics.Win.UltraMessageBox.MessageBoxStyle));

            // The enum's Default member is boxed into the object-typed DefaultValue.
            messageBoxStyleProp.DefaultValue = Infragistics.Win.UltraMessageBox.MessageBoxStyle.Default;
            messageBoxStyleProp.Description = Infragistics.Shared.SR.GetString("LD_UltraMessageBox_P_Style");

            // Stored in slot 0 of the CustomProperties array assigned above.
            def.CustomProperties[0] = messageBoxStyleProp;

            // ButtonAlignment uses the general HAlign enum as its type, and its default below is
            // HAlign.Default.
            Infragistics.Win.AppStyling.Definitions.AppStyleProperty buttonAlignmentProp = new
                            Infragistics.Win.AppStyling.Definitions.AppStyleProperty("ButtonAlignment", typeof(Infragistics.Win.HAlign));

            buttonAlignmentProp.DefaultValue = Infragistics.Win.HAlign.Default;
            buttonAlignmentProp.Description = Infragistics.Shared.SR.GetString("LD_UltraMessageBox_P_ButtonAlignment");

            // Slot 1. With both slots filled, the two-element array is complete in the order
            // Style, ButtonAlignment.
            def.CustomProperties[1] = buttonAlignmentProp;

            // Uses the same four flags as UltraScrollBar.
            def.SupportedProperties =
                Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ButtonStyle |
                Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.UseOsThemes |
                Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.UseFlatMode |
                Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // UltraActivityIndicator
            
            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "UltraActivityIndicator", 
                typeof(Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator));

            // Both ActivityIndicator roles are children of Base; the main role supports
            // BorderStyle, and the marquee fill role was declared with the two-argument form.
            def.RelatedRoles = new string[]{
                "ActivityIndicator",
                "ActivityIndicator_MarqueeFill"
            };

            // A two-slot array filled by index, the same pattern as UltraMessageBoxManager.
            def.CustomProperties = new Infragistics.Win.AppStyling.Definitions.AppStyleProperty[2];

            // This ViewStyle is typed ActivityIndicatorViewStyle. ScrollBar and TrackBarEditor
            // also have a property named ViewStyle with their own enum types, and each belongs to
            // a separate definition.
            Infragistics.Win.AppStyling.Definitions.AppStyleProperty viewStyleProp = new
                            Infragistics.Win.AppStyling.Definitions.AppStyleProperty("ViewStyle", typeof(Infragistics.Win.UltraActivityIndicator.ActivityIndicatorViewStyle));

            viewStyleProp.DefaultValue = Infragistics.Win.UltraActivityIndicator.ActivityIndicatorViewStyle.Default;
            viewStyleProp.Description = Infragistics.Shared.SR.GetString("LD_UltraActivityIndicator_P_ViewStyle");

            def.CustomProperties[0] = viewStyleProp;

            // MarqueeMarkerWidth is a plain int built on the two-argument path, so no Constraint
            // is assigned to it.
            Infragistics.Win.AppStyling.Definitions.AppStyleProperty markerWidthProp = new
                Infragistics.Win.AppStyling.Definitions.AppStyleProperty("MarqueeMarkerWidth", typeof(int));

            markerWidthProp.DefaultValue = 0;
            markerWidthProp.Description = Infragistics.Shared.SR.GetString("LD_UltraActivityIndicator_P_MarqueeMarkerWidth");

            // Slot 1 receives the marker width, which completes the two-element array.
            def.CustomProperties[1] = markerWidthProp;

            // The same three flags as UltraProgressBar; ButtonStyle is left out.
            def.SupportedProperties =
                Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.UseOsThemes |
                Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.UseFlatMode |
                Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // UltraActivityIndicator is the fifth and last Infragistics.Win component; the Inbox
            // entries follow.
            list.Add(def);

            #region Standard Controls
            // --------------------------------------------------------------------------------------------
            // Standard Controls: Button

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox Button", 
                typeof(System.Windows.Forms.Button));

             // Every Inbox entry sets ResolutionOrder alone and gets no EditorType, RelatedRoles
             // or Uses flag.
             def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // Declares the local reused by every Inbox block. Each element is a static PropInfo_
            // member of InboxControlStyler. CreateCustomProperties casts every element to object[]
            // and reads slots 0 through 5, so each of these members has to be an object[] of at
            // least six entries in the same layout as the rows in GetSharedObjects.
            object[] propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Image,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ImageAlign,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TextAlign,
            };

            // Seven properties for Button: back and fore colors, cursor, font, image with its
            // alignment, and text alignment.
            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: CheckBox

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox CheckBox",
                typeof(System.Windows.Forms.CheckBox));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // CheckBox uses exactly the seven entries Button uses, in the same order; RadioButton
            // repeats them again further down.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Image,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ImageAlign,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TextAlign,
            };

            // The seven AppStyleProperty objects are new instances, separate from Button's even
            // though both come from the same PropInfo rows.
            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: ComboBox

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox ComboBox",
                typeof(System.Windows.Forms.ComboBox));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // ComboBox takes five entries, uses PropInfo_BackColorOpaque in place of
            // PropInfo_BackColor, adds MaxDropDownItems, and has no image or alignment entries.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_MaxDropDownItems
            };

            // Yields a five-element property array.
            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: Control

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox Control",
                typeof(System.Windows.Forms.Control));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // Registers System.Windows.Forms.Control, the base class of the other Inbox types,
            // with the five entries BackColor, BackgroundImage, Cursor, Font and ForeColor;
            // UserControl at the end repeats this set.
            propInfos = new object[]{
                    Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                    Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackgroundImage,
                    Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                    Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                    Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: DateTimePicker

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox DateTimePicker",
                typeof(System.Windows.Forms.DateTimePicker));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // DateTimePicker gets thirteen entries and no BackColor or ForeColor: Cursor and Font,
            // six calendar appearance entries, then DropDownAlign, ShowCheckBox, ShowUpDown,
            // Format and CustomFormat.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CalendarFont,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CalendarForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CalendarMonthBackground,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CalendarTitleBackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CalendarTitleForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CalendarTrailingForeColor,

                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_DropDownAlign,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ShowCheckBox,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ShowUpDown,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Format,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CustomFormat
            };

            // Thirteen rows give a thirteen-element property array, the same count as LinkLabel
            // and PropertyGrid.
            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: Form

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox Form",
                typeof(System.Windows.Forms.Form));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // Form gets six entries. Icon is the one no other Inbox entry lists, and it appears
            // alongside the opaque back color, background image, cursor, font and fore color.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackgroundImage,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Icon,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: GroupBox

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox GroupBox",
                typeof(System.Windows.Forms.GroupBox));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // GroupBox lists FlatStyle, an entry that among the Inbox controls appears only here
            // and in LinkLabel.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_FlatStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: Label

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox Label",
                typeof(System.Windows.Forms.Label));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // Label has Button's seven entries plus BorderStyle, eight in all.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Image,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ImageAlign,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TextAlign,
            };

            // Produces an eight-element array, with BorderStyle second because the rows are
            // converted in the order written.
            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: LinkLabel

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox LinkLabel",
                typeof(System.Windows.Forms.LinkLabel));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // LinkLabel lists thirteen entries, including four link colors (active, disabled,
            // normal and visited) and LinkBehavior, and has no ForeColor entry.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ActiveLinkColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_DisabledLinkColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_FlatStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Image,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ImageAlign,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_LinkBehavior,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_LinkColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TextAlign,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_VisitedLinkColor,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: ListBox

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox ListBox",
                typeof(System.Windows.Forms.ListBox));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // ListBox uses five entries: the opaque back color, BorderStyle, Cursor, Font and
            // ForeColor.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: ListView

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox ListView",
                typeof(System.Windows.Forms.ListView));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // ListView has fifteen entries. Beyond the common colors, cursor and font, it lists
            // AutoArrange, CheckBoxes, FullRowSelect, HeaderStyle, HideSelection, HoverSelection,
            // LabelEdit, LabelWrap, Scrollable and View.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_AutoArrange,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CheckBoxes,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_FullRowSelect,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HeaderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HideSelection,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HoverSelection,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_LabelEdit,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_LabelWrap,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Scrollable,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_View,
            };

            // Yields a fifteen-element array, the second longest after TreeView's sixteen.
            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: MonthCalendar

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox MonthCalendar",
                typeof(System.Windows.Forms.MonthCalendar));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // MonthCalendar's nine entries put ForeColor before Font, unlike most other blocks;
            // the order of the rows becomes the order of the resulting properties.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TitleBackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TitleForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TrailingForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ShowWeekNumbers,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ShowTodayCircle
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: Panel

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox Panel",
                typeof(System.Windows.Forms.Panel));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // Panel uses five entries: BackColor, BorderStyle, Cursor, Font and ForeColor.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: PictureBox

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox PictureBox",
                typeof(System.Windows.Forms.PictureBox));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // PictureBox lists four entries and no Font or ForeColor.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackgroundImage,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: PropertyGrid

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox PropertyGrid",
                typeof(System.Windows.Forms.PropertyGrid));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // PropertyGrid's thirteen entries start with the opaque back color, cursor and font,
            // followed by ten entries for the commands area, help area, line color, view colors
            // and toolbar visibility.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,

                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CommandsVisibleIfAvailable,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CommandsBackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CommandsForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HelpBackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HelpForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HelpVisible,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_LineColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ViewBackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ViewForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ToolbarVisible,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: RadioButton

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox RadioButton",
                typeof(System.Windows.Forms.RadioButton));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // RadioButton repeats the seven Button entries in the same order.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Image,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ImageAlign,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TextAlign,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: RichTextBox

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox RichTextBox",
                typeof(System.Windows.Forms.RichTextBox));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // RichTextBox lists five entries and, unlike most blocks, no Cursor.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HideSelection,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: SplitContainer

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox SplitContainer",
                typeof(System.Windows.Forms.SplitContainer));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // SplitContainer has eight entries and no Font; IsSplitterFixed, SplitterIncrement and
            // SplitterWidth follow the common ones.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackgroundImage,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_IsSplitterFixed,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_SplitterIncrement,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_SplitterWidth,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: Splitter

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox Splitter",
                typeof(System.Windows.Forms.Splitter));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // Splitter has the shortest list, three entries: the opaque back color, BorderStyle
            // and Size.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Size,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: TabControl

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox TabControl",
                typeof(System.Windows.Forms.TabControl));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // TabControl lists Cursor, Font and HotTrack; TreeView below uses a separate
            // PropInfo_HotTracking entry.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HotTrack,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: TextBox

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox TextBox",
                typeof(System.Windows.Forms.TextBox));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // TextBox uses PropInfo_TextAlignTextBox instead of the PropInfo_TextAlign entry
            // shared by Button, CheckBox, Label, LinkLabel and RadioButton, and it lists no
            // Cursor.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HideSelection,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TextAlignTextBox,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: TrackBar

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox TrackBar",
                typeof(System.Windows.Forms.TrackBar));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // TrackBar lists four entries, adding TickFrequency and TickStyle to the opaque back
            // color and cursor.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TickFrequency,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_TickStyle,
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: TreeView

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox TreeView",
                typeof(System.Windows.Forms.TreeView));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // TreeView has the longest list, sixteen entries. CheckBoxes, FullRowSelect,
            // HideSelection, LabelEdit and Scrollable are the same PropInfo members ListView uses.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColorOpaque,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BorderStyle,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_CheckBoxes,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_FullRowSelect,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HideSelection,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_HotTracking,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Indent,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ItemHeight,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_LabelEdit,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Scrollable,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ShowLines,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ShowPlusMinus,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ShowRootLines,
            };

            // Converts all sixteen rows in a single CreateCustomProperties call; any one malformed
            // row would make the whole call throw.
            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            // --------------------------------------------------------------------------------------------
            // Standard Controls: UserControl

            def = new Infragistics.Win.AppStyling.Definitions.ComponentRoleDefinition(
                "Inbox UserControl",
                typeof(System.Windows.Forms.UserControl));

            def.SupportedProperties = Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties.ResolutionOrder;

            // UserControl uses the same five entries as the Inbox Control entry.
            propInfos = new object[]{
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackColor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_BackgroundImage,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Cursor,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_Font,
                Infragistics.Win.AppStyling.Runtime.InboxControlStyler.PropInfo_ForeColor
            };

            def.CustomProperties = CreateCustomProperties(propInfos);

            list.Add(def);

            #endregion //Standard Controls

            // Returns the 29 definitions in insertion order, with the Infragistics.Win components
            // first.
            return list.ToArray();
        }
        #endregion // GetComponents
        
        #region CreateCustomProperties

        /// <summary>
        /// Turns descriptor rows into AppStyleProperty objects, one per row and in the same order;
        /// GetSharedObjects and the Inbox blocks of GetComponents both call it. A null propInfos
        /// argument throws on the Length read, and an empty array yields an empty result array.
        /// </summary>
        private static Infragistics.Win.AppStyling.Definitions.AppStyleProperty[] CreateCustomProperties( object[] propInfos)
        {
            // Sized to the row count, so props[i] always matches propInfos[i]; with three rows,
            // indexes 0, 1 and 2 are filled.
            Infragistics.Win.AppStyling.Definitions.AppStyleProperty[] props = new Infragistics.Win.AppStyling.Definitions.AppStyleProperty[propInfos.Length];

            // A single pass with no early exit, so one malformed row aborts the whole call with an
            // exception and no array is returned.
            for (int i = 0; i < propInfos.Length; i++)
            { 
                // { propertyName, type, converter, description, constraint, defaultValue }
                object[] propInfo = (object[])propInfos[i];

                // The cast just above throws InvalidCastException when an element is not an
                // object[]. Slots 0, 1 and 2 are cast to string, Type and
                // AppStylePropertyConverter, and casting null to these reference types succeeds,
                // so a null converter passes through as null.
                props[i] = new Infragistics.Win.AppStyling.Definitions.AppStyleProperty(
                    (string)propInfo[0],
                    (Type)propInfo[1],
                    (Infragistics.Win.AppStyling.Definitions.AppStylePropertyConverter)propInfo[2]);

                // When slot 3 is null the lookup is skipped and this method leaves Description
                // unassigned. A row with fewer than four entries throws IndexOutOfRangeException
                // here.
                if ( null != ( (string)propInfo[3] ) )
                    props[i].Description = Infragistics.Shared.SR.GetString((string)propInfo[3]);

                // Constraint is always assigned, including null. The ScrollBar width and height
                // rows share one ValueConstraint object, so both resulting properties hold the
                // same instance.
                props[i].Constraint = (ValueConstraint)propInfo[4];
                // Stores the row's object without converting it to the property's type; for
                // example, the SegmentWidth row supplies a boxed int -1 for a property typed int.
                props[i].DefaultValue = propInfo[5];
            }
           
            // Returns the filled array; every slot is set, because the loop covers indexes 0
            // through Length - 1.
            return props;
        }        
        #endregion // CreateCustomProperties

    }
}
