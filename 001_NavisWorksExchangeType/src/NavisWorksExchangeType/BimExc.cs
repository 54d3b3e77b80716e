namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("rotation3fType", Namespace="")]
    public partial class Rotation3FType {
        
        [System.Xml.Serialization.XmlElementAttribute("rotation")]
        public Rotation Rotation { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("rotation", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("rotation", Namespace="")]
    public partial class Rotation {
        
        [System.Xml.Serialization.XmlElementAttribute("quaternion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RotationQuaternion Quaternion { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("RotationQuaternion", Namespace="", AnonymousType=true)]
    public partial class RotationQuaternion {
        
        [System.Xml.Serialization.XmlAttributeAttribute("a")]
        public float A { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ASpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("b")]
        public float B { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("c")]
        public float C { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("d")]
        public float D { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("dateType", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("createddate", Namespace="")]
    public partial class DateType {
        
        [System.Xml.Serialization.XmlElementAttribute("date")]
        public Date Date { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("date", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("date", Namespace="")]
    public partial class Date {
        
        [System.Xml.Serialization.XmlAttributeAttribute("year")]
        public int Year { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YearSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("month")]
        public int Month { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("day")]
        public int Day { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaySpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("hour")]
        public int Hour { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HourSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("minute")]
        public int Minute { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinuteSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("second")]
        public int Second { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecondSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("timeType", Namespace="")]
    public partial class TimeType {
        
        [System.Xml.Serialization.XmlElementAttribute("time")]
        public Time Time { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("time", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("time", Namespace="")]
    public partial class Time {
        
        [System.Xml.Serialization.XmlAttributeAttribute("hour")]
        public int Hour { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HourSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("minute")]
        public int Minute { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinuteSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("second")]
        public int Second { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecondSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("dateOrTimeType", Namespace="")]
    public partial class DateOrTimeType {
        
        [System.Xml.Serialization.XmlElementAttribute("date")]
        public Date Date { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("time")]
        public Time Time { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("nameType", Namespace="")]
    public partial class NameType {
        
        [System.Xml.Serialization.XmlElementAttribute("name")]
        public Name Name { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("name", Namespace="")]
    [System.Xml.Serialization.XmlRootAttribute("name", Namespace="")]
    public partial class Name {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("internal")]
        public string Internal { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("dataType", Namespace="")]
    public partial class DataType {
        
        [System.Xml.Serialization.XmlElementAttribute("data")]
        public Data Data { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("data", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("data", Namespace="")]
    public partial class Data {
        
        [System.Xml.Serialization.XmlElementAttribute("name")]
        public Name Name { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public DatatypeType Type { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("elementitempathType", Namespace="")]
    public partial class ElementitempathType {
        
        [System.Xml.Serialization.XmlElementAttribute("elementitempath")]
        public Elementitempath Elementitempath { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("elementitempath", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("elementitempath", Namespace="")]
    public partial class Elementitempath {
        
        private System.Collections.ObjectModel.Collection<string> _pathpart;
        
        public Elementitempath() {
            this._pathpart = new System.Collections.ObjectModel.Collection<string>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("element")]
        public string Element { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("pathpart", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.ObjectModel.Collection<string> Pathpart {
            get {
                return this._pathpart;
            }
            private set {
                this._pathpart = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashselectionType", Namespace="")]
    public partial class ClashselectionType {
        
        [System.Xml.Serialization.XmlElementAttribute("clashselection", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ClashselectionTypeClashselection Clashselection { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ClashselectionTypeClashselection", Namespace="", AnonymousType=true)]
    public partial class ClashselectionTypeClashselection {
        
        [System.Xml.Serialization.XmlElementAttribute("locator")]
        public string Locator { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("selfintersect")]
        public int Selfintersect { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelfintersectSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("primtypes")]
        public int Primtypes { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimtypesSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("box3fType", Namespace="")]
    public partial class Box3FType {
        
        [System.Xml.Serialization.XmlElementAttribute("box3f")]
        public Box3F Box3F { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("box3f", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("box3f", Namespace="")]
    public partial class Box3F {
        
        [System.Xml.Serialization.XmlElementAttribute("min", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Position3FType Min { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("max", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Position3FType Max { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("position3fType", Namespace="")]
    public partial class Position3FType {
        
        [System.Xml.Serialization.XmlElementAttribute("pos3f")]
        public Pos3F Pos3F { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("pos3f", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("pos3f", Namespace="")]
    public partial class Pos3F {
        
        [System.Xml.Serialization.XmlAttributeAttribute("x")]
        public float X { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("y")]
        public float Y { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("z")]
        public float Z { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("colourType", Namespace="")]
    public partial class ColourType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("red")]
        public float Red { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RedSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("green")]
        public float Green { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GreenSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("blue")]
        public float Blue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlueSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("position2fType", Namespace="")]
    public partial class Position2FType {
        
        [System.Xml.Serialization.XmlElementAttribute("pos2f")]
        public Pos2F Pos2F { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("pos2f", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("pos2f", Namespace="")]
    public partial class Pos2F {
        
        [System.Xml.Serialization.XmlAttributeAttribute("x")]
        public float X { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("y")]
        public float Y { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("vector3fType", Namespace="")]
    public partial class Vector3FType {
        
        [System.Xml.Serialization.XmlElementAttribute("vec3f")]
        public Vec3F Vec3F { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("vec3f", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("vec3f", Namespace="")]
    public partial class Vec3F {
        
        [System.Xml.Serialization.XmlAttributeAttribute("x")]
        public float X { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("y")]
        public float Y { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("z")]
        public float Z { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("exchange", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("exchange", Namespace="")]
    public partial class Exchange {
        
        private System.Collections.ObjectModel.Collection<Dbreadlink> _dbreadlink;
        
        public Exchange() {
            this._dbreadlink = new System.Collections.ObjectModel.Collection<Dbreadlink>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("viewpoints")]
        public Viewpoints Viewpoints { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("findspec")]
        public Findspec Findspec { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("selectionsets")]
        public Selectionsets Selectionsets { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("batchtest")]
        public Batchtest Batchtest { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("dbreadlink")]
        public System.Collections.ObjectModel.Collection<Dbreadlink> Dbreadlink {
            get {
                return this._dbreadlink;
            }
            private set {
                this._dbreadlink = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DbreadlinkSpecified {
            get {
                return (this.Dbreadlink.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public ModelunitsType Units { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitsSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("filename")]
        public string Filename { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("filepath")]
        public string Filepath { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("viewpoints", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("viewpoints", Namespace="")]
    public partial class Viewpoints {
        
        private System.Collections.ObjectModel.Collection<View> _view;
        private System.Collections.ObjectModel.Collection<Viewfolder> _viewfolder;
        private System.Collections.ObjectModel.Collection<Animation> _animation;
        private System.Collections.ObjectModel.Collection<Cutview> _cutview;
        
        public Viewpoints() {
            this._view = new System.Collections.ObjectModel.Collection<View>();
            this._viewfolder = new System.Collections.ObjectModel.Collection<Viewfolder>();
            this._animation = new System.Collections.ObjectModel.Collection<Animation>();
            this._cutview = new System.Collections.ObjectModel.Collection<Cutview>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("view")]
        public System.Collections.ObjectModel.Collection<View> View {
            get {
                return this._view;
            }
            private set {
                this._view = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewSpecified {
            get {
                return (this.View.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("viewfolder")]
        public System.Collections.ObjectModel.Collection<Viewfolder> Viewfolder {
            get {
                return this._viewfolder;
            }
            private set {
                this._viewfolder = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewfolderSpecified {
            get {
                return (this.Viewfolder.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("animation")]
        public System.Collections.ObjectModel.Collection<Animation> Animation {
            get {
                return this._animation;
            }
            private set {
                this._animation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnimationSpecified {
            get {
                return (this.Animation.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cutview")]
        public System.Collections.ObjectModel.Collection<Cutview> Cutview {
            get {
                return this._cutview;
            }
            private set {
                this._cutview = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CutviewSpecified {
            get {
                return (this.Cutview.Count != 0);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("view", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("view", Namespace="")]
    public partial class View {
        
        private System.Collections.ObjectModel.Collection<Comment> _comments;
        
        public View() {
            this._comments = new System.Collections.ObjectModel.Collection<Comment>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("viewpoint")]
        public Viewpoint Viewpoint { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("clipplaneset")]
        public Clipplaneset Clipplaneset { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("comments")]
        [System.Xml.Serialization.XmlArrayItemAttribute("comment")]
        public System.Collections.ObjectModel.Collection<Comment> Comments {
            get {
                return this._comments;
            }
            private set {
                this._comments = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommentsSpecified {
            get {
                return (this.Comments.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("redlines")]
        public Redlines Redlines { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("guid")]
        public string Guid { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("viewpoint", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("viewpoint", Namespace="")]
    public partial class Viewpoint {
        
        [System.Xml.Serialization.XmlElementAttribute("camera")]
        public Camera Camera { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("viewer")]
        public Viewer Viewer { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("primitives")]
        public Primitives Primitives { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("up", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Vector3FType Up { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("tilt")]
        public Tilt Tilt { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("tool")]
        public ToolType Tool { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToolSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("render")]
        public RenderType Render { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RenderSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lighting")]
        public LightingType Lighting { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LightingSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("linear")]
        public float Linear { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinearSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("angular")]
        public float Angular { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AngularSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("focal")]
        public float Focal { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FocalSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fov")]
        public float Fov { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FovSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("camera", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("camera", Namespace="")]
    public partial class Camera {
        
        [System.Xml.Serialization.XmlElementAttribute("position", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Position3FType Position { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("rotation")]
        public Rotation Rotation { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("projection")]
        public ProjectionType Projection { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProjectionSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("near")]
        public float Near { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NearSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("far")]
        public float Far { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FarSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("aspect")]
        public float Aspect { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AspectSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public float Height { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("viewer", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("viewer", Namespace="")]
    public partial class Viewer {
        
        [System.Xml.Serialization.XmlAttributeAttribute("radius")]
        public float Radius { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RadiusSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public float Height { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("actual_height")]
        public float ActualHeight { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualHeightSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("eye_height")]
        public float EyeHeight { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EyeHeightSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("avatar")]
        public string Avatar { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("camera_mode")]
        public CameraMode CameraMode { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CameraModeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("first_to_third_angle")]
        public float FirstToThirdAngle { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstToThirdAngleSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("first_to_third_distance")]
        public float FirstToThirdDistance { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstToThirdDistanceSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("first_to_third_param")]
        public float FirstToThirdParam { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstToThirdParamSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("first_to_third_correction")]
        public int FirstToThirdCorrection { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstToThirdCorrectionSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("collision_detection")]
        public int CollisionDetection { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollisionDetectionSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("auto_crouch")]
        public int AutoCrouch { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoCrouchSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("gravity")]
        public int Gravity { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GravitySpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("gravity_value")]
        public float GravityValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GravityValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("terminal_velocity")]
        public float TerminalVelocity { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TerminalVelocitySpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("dbreadlink", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("dbreadlink", Namespace="", IsNullable=false)]
    public partial class Dbreadlink {
    }
}
