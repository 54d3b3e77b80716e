using System.Xml.Serialization;

namespace NavisWorksExchangeType
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("findspectestType", Namespace = "")]
    public enum FindspectestType {

        [System.Xml.Serialization.XmlEnumAttribute("never")]
        Never,

        [System.Xml.Serialization.XmlEnumAttribute("attrib")]
        Attrib,

        [System.Xml.Serialization.XmlEnumAttribute("no_attrib")]
        NoAttrib,

        [System.Xml.Serialization.XmlEnumAttribute("prop")]
        Prop,

        [System.Xml.Serialization.XmlEnumAttribute("no_prop")]
        NoProp,

        [System.Xml.Serialization.XmlEnumAttribute("same_type")]
        SameType,

        [System.Xml.Serialization.XmlEnumAttribute("equals")]
        Equals,

        [System.Xml.Serialization.XmlEnumAttribute("not_equals")]
        NotEquals,

        [System.Xml.Serialization.XmlEnumAttribute("less_than")]
        LessThan,

        [System.Xml.Serialization.XmlEnumAttribute("less_equal")]
        LessEqual,

        [System.Xml.Serialization.XmlEnumAttribute("greater_equal")]
        GreaterEqual,

        [System.Xml.Serialization.XmlEnumAttribute("greater_than")]
        GreaterThan,

        [System.Xml.Serialization.XmlEnumAttribute("contains")]
        Contains,

        [System.Xml.Serialization.XmlEnumAttribute("wildcard")]
        Wildcard,

        [System.Xml.Serialization.XmlEnumAttribute("within_day")]
        WithinDay,

        [System.Xml.Serialization.XmlEnumAttribute("within_week")]
        WithinWeek,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("lightingType", Namespace = "")]
    public enum LightingType {

        [System.Xml.Serialization.XmlEnumAttribute("none")]
        None,

        [System.Xml.Serialization.XmlEnumAttribute("user")]
        User,

        [System.Xml.Serialization.XmlEnumAttribute("headlight")]
        Headlight,

        [System.Xml.Serialization.XmlEnumAttribute("full")]
        Full,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("modeType", Namespace = "")]
    public enum ModeType {

        [System.Xml.Serialization.XmlEnumAttribute("all")]
        All,

        [System.Xml.Serialization.XmlEnumAttribute("selected")]
        Selected,

        [System.Xml.Serialization.XmlEnumAttribute("below")]
        Below,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("modelunitsType", Namespace = "")]
    public enum ModelunitsType {

        [System.Xml.Serialization.XmlEnumAttribute("m")]
        M,

        [System.Xml.Serialization.XmlEnumAttribute("cm")]
        Cm,

        [System.Xml.Serialization.XmlEnumAttribute("mm")]
        Mm,

        [System.Xml.Serialization.XmlEnumAttribute("ft")]
        Ft,

        [System.Xml.Serialization.XmlEnumAttribute("in")]
        In,

        [System.Xml.Serialization.XmlEnumAttribute("yrd")]
        Yrd,

        [System.Xml.Serialization.XmlEnumAttribute("km")]
        Km,

        [System.Xml.Serialization.XmlEnumAttribute("mi")]
        Mi,

        [System.Xml.Serialization.XmlEnumAttribute("um")]
        Um,

        [System.Xml.Serialization.XmlEnumAttribute("mils")]
        Mils,

        [System.Xml.Serialization.XmlEnumAttribute("uin")]
        Uin,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("projectionType", Namespace = "")]
    public enum ProjectionType {

        [System.Xml.Serialization.XmlEnumAttribute("persp")]
        Persp,

        [System.Xml.Serialization.XmlEnumAttribute("ortho")]
        Ortho,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("renderType", Namespace = "")]
    public enum RenderType {

        [System.Xml.Serialization.XmlEnumAttribute("textured")]
        Textured,

        [System.Xml.Serialization.XmlEnumAttribute("preview")]
        Preview,

        [System.Xml.Serialization.XmlEnumAttribute("shaded")]
        Shaded,

        [System.Xml.Serialization.XmlEnumAttribute("wireframe")]
        Wireframe,

        [System.Xml.Serialization.XmlEnumAttribute("hiddenline")]
        Hiddenline,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("resultstatusType", Namespace = "")]
    public enum ResultstatusType {

        [System.Xml.Serialization.XmlEnumAttribute("new")]
        New,

        [System.Xml.Serialization.XmlEnumAttribute("active")]
        Active,

        [System.Xml.Serialization.XmlEnumAttribute("reviewed")]
        Reviewed,

        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,

        [System.Xml.Serialization.XmlEnumAttribute("resolved")]
        Resolved,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("toolType", Namespace = "")]
    public enum ToolType {

        [System.Xml.Serialization.XmlEnumAttribute("none")]
        None,

        [System.Xml.Serialization.XmlEnumAttribute("wheel_view_object")]
        WheelViewObject,

        [System.Xml.Serialization.XmlEnumAttribute("wheel_tour_building")]
        WheelTourBuilding,

        [System.Xml.Serialization.XmlEnumAttribute("wheel_full_navigation")]
        WheelFullNavigation,

        [System.Xml.Serialization.XmlEnumAttribute("wheel_mini_view_object")]
        WheelMiniViewObject,

        [System.Xml.Serialization.XmlEnumAttribute("wheel_mini_tour_building")]
        WheelMiniTourBuilding,

        [System.Xml.Serialization.XmlEnumAttribute("wheel_mini_full_navigation")]
        WheelMiniFullNavigation,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_pan")]
        AutocamPan,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_zoom")]
        AutocamZoom,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_zoom_window")]
        AutocamZoomWindow,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_orbit")]
        AutocamOrbit,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_orbit_free")]
        AutocamOrbitFree,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_orbit_constrained")]
        AutocamOrbitConstrained,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_look_at")]
        AutocamLookAt,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_look_around")]
        AutocamLookAround,

        [System.Xml.Serialization.XmlEnumAttribute("autocam_walk")]
        AutocamWalk,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_fixed")]
        NavigatorFixed,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_swivel")]
        NavigatorSwivel,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_examine")]
        NavigatorExamine,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_walk")]
        NavigatorWalk,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_fly")]
        NavigatorFly,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_turntable")]
        NavigatorTurntable,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_zoom")]
        NavigatorZoom,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_pan_local")]
        NavigatorPanLocal,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_pan_world")]
        NavigatorPanWorld,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_swivel_world")]
        NavigatorSwivelWorld,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_orbit_world")]
        NavigatorOrbitWorld,

        [System.Xml.Serialization.XmlEnumAttribute("navigator_zoom_box")]
        NavigatorZoomBox,
    }
}
