using System;
using System.Xml.Serialization;

namespace NavisWorksExchangeType
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("cutview", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("cutview", Namespace="", IsNullable=false)]
    public class Cutview {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Comment> _comments;

        [System.Xml.Serialization.XmlArray("comments")]
        [System.Xml.Serialization.XmlArrayItem("comment", IsNullable=false)]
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
                return this.Comments.Count != 0;
            }
        }
        
        public Cutview() {
            this._comments = new System.Collections.ObjectModel.Collection<Comment>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("delay", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Delay {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("guid")]
        public string Guid {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("selectionset", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("selectionset", Namespace="", IsNullable=false)]
    public class Selectionset {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Comment> _comments;

        [System.Xml.Serialization.XmlElementAttribute("findspec")]
        public Findspec Findspec {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArray("comments")]
        [System.Xml.Serialization.XmlArrayItem("comment", IsNullable=false)]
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
                return this.Comments.Count != 0;
            }
        }
        
        public Selectionset() {
            this._comments = new System.Collections.ObjectModel.Collection<Comment>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("guid")]
        public string Guid {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("findspec", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("findspec", Namespace="", IsNullable=false)]
    public class Findspec {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Condition> _conditions;

        [System.Xml.Serialization.XmlArray("conditions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItem("condition", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<Condition> Conditions {
            get {
                return this._conditions;
            }
            private set {
                this._conditions = value;
            }
        }
        
        public Findspec() {
            this._conditions = new System.Collections.ObjectModel.Collection<Condition>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("locator")]
        public string Locator {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("mode")]
        public ModeType Mode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModeSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("disjoint")]
        public int Disjoint {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisjointSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("FindspecConditions", Namespace="", AnonymousType=true)]
    public class FindspecConditions {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Condition> _condition;

        [System.Xml.Serialization.XmlElementAttribute("condition")]
        public System.Collections.ObjectModel.Collection<Condition> Condition {
            get {
                return this._condition;
            }
            private set {
                this._condition = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionSpecified {
            get {
                return this.Condition.Count != 0;
            }
        }
        
        public FindspecConditions() {
            this._condition = new System.Collections.ObjectModel.Collection<Condition>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("condition", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("condition", Namespace="", IsNullable=false)]
    public class Condition {
        
        [System.Xml.Serialization.XmlElementAttribute("category", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NameType Category {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("property", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NameType Property {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataType Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("test")]
        public FindspectestType Test {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("flags")]
        public int Flags {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlagsSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("selectionsets", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("selectionsets", Namespace="", IsNullable=false)]
    public class Selectionsets {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Selectionset> _selectionset;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Selectionsets> _selectionsetsProperty;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Viewfolder> _viewfolder;

        [System.Xml.Serialization.XmlElementAttribute("selectionset")]
        public System.Collections.ObjectModel.Collection<Selectionset> Selectionset {
            get {
                return this._selectionset;
            }
            private set {
                this._selectionset = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelectionsetSpecified {
            get {
                return this.Selectionset.Count != 0;
            }
        }
        
        public Selectionsets() {
            this._selectionset = new System.Collections.ObjectModel.Collection<Selectionset>();
            this._selectionsetsProperty = new System.Collections.ObjectModel.Collection<Selectionsets>();
            this._viewfolder = new System.Collections.ObjectModel.Collection<Viewfolder>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("selectionsets")]
        public System.Collections.ObjectModel.Collection<Selectionsets> SelectionsetsProperty {
            get {
                return this._selectionsetsProperty;
            }
            private set {
                this._selectionsetsProperty = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SelectionsetsPropertySpecified {
            get {
                return this.SelectionsetsProperty.Count != 0;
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
                return this.Viewfolder.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("batchtest", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("batchtest", Namespace="", IsNullable=false)]
    public class Batchtest {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Clashtest> _clashtests;

        [System.Xml.Serialization.XmlElementAttribute("selectionsets")]
        public Selectionsets Selectionsets {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArray("clashtests")]
        [System.Xml.Serialization.XmlArrayItem("clashtest", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<Clashtest> Clashtests {
            get {
                return this._clashtests;
            }
            private set {
                this._clashtests = value;
            }
        }
        
        public Batchtest() {
            this._clashtests = new System.Collections.ObjectModel.Collection<Clashtest>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("internal_name")]
        public string InternalName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public ModelunitsType Units {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitsSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashtests", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("clashtests", Namespace="", IsNullable=false)]
    public class Clashtests {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Clashtest> _clashtest;

        [System.Xml.Serialization.XmlElementAttribute("clashtest")]
        public System.Collections.ObjectModel.Collection<Clashtest> Clashtest {
            get {
                return this._clashtest;
            }
            private set {
                this._clashtest = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClashtestSpecified {
            get {
                return this.Clashtest.Count != 0;
            }
        }
        
        public Clashtests() {
            this._clashtest = new System.Collections.ObjectModel.Collection<Clashtest>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashtest", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("clashtest", Namespace="", IsNullable=false)]
    public class Clashtest {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Rule> _rules;

        [System.Xml.Serialization.XmlElementAttribute("linkage")]
        public Linkage Linkage {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("customtype", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Customtype {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tolerances")]
        public Tolerances Tolerances {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("left", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ClashselectionType Left {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("right", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ClashselectionType Right {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArray("rules")]
        [System.Xml.Serialization.XmlArrayItem("rule", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<Rule> Rules {
            get {
                return this._rules;
            }
            private set {
                this._rules = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RulesSpecified {
            get {
                return this.Rules.Count != 0;
            }
        }
        
        public Clashtest() {
            this._rules = new System.Collections.ObjectModel.Collection<Rule>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("summary")]
        public Summary Summary {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("clashresults")]
        public Clashresults Clashresults {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("guid")]
        public string Guid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("test_type")]
        public ClashtesttypeType TestType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestTypeSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public ClashstatusType Status {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("tolerance")]
        public float Tolerance {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ToleranceSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("merge_composites")]
        public int MergeComposites {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MergeCompositesSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("linkage", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("linkage", Namespace="", IsNullable=false)]
    public class Linkage {
        
        [System.Xml.Serialization.XmlElementAttribute("linkedanimation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ElementitempathType Linkedanimation {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("mode")]
        public string Mode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("stepsize")]
        public float Stepsize {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StepsizeSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("tolerances", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("tolerances", Namespace="", IsNullable=false)]
    public class Tolerances {
        
        [System.Xml.Serialization.XmlAttributeAttribute("rel_touch")]
        public int RelTouch {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelTouchSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rel_touch_tol")]
        public float RelTouchTol {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelTouchTolSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("abs_touch_tol")]
        public float AbsTouchTol {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbsTouchTolSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("rules", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("rules", Namespace="", IsNullable=false)]
    public class Rules {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Rule> _rule;

        [System.Xml.Serialization.XmlElementAttribute("rule")]
        public System.Collections.ObjectModel.Collection<Rule> Rule {
            get {
                return this._rule;
            }
            private set {
                this._rule = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RuleSpecified {
            get {
                return this.Rule.Count != 0;
            }
        }
        
        public Rules() {
            this._rule = new System.Collections.ObjectModel.Collection<Rule>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("rule", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("rule", Namespace="", IsNullable=false)]
    public class Rule {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Ruleparam> _ruleparams;

        [System.Xml.Serialization.XmlArray("ruleparams")]
        [System.Xml.Serialization.XmlArrayItem("ruleparam", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<Ruleparam> Ruleparams {
            get {
                return this._ruleparams;
            }
            private set {
                this._ruleparams = value;
            }
        }
        
        public Rule() {
            this._ruleparams = new System.Collections.ObjectModel.Collection<Ruleparam>();
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("enabled")]
        public int Enabled {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("creator")]
        public string Creator {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ruleparams", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ruleparams", Namespace="", IsNullable=false)]
    public class Ruleparams {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Ruleparam> _ruleparam;

        [System.Xml.Serialization.XmlElementAttribute("ruleparam")]
        public System.Collections.ObjectModel.Collection<Ruleparam> Ruleparam {
            get {
                return this._ruleparam;
            }
            private set {
                this._ruleparam = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RuleparamSpecified {
            get {
                return this.Ruleparam.Count != 0;
            }
        }
        
        public Ruleparams() {
            this._ruleparam = new System.Collections.ObjectModel.Collection<Ruleparam>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ruleparam", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ruleparam", Namespace="", IsNullable=false)]
    public class Ruleparam {
        
        [System.Xml.Serialization.XmlElementAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataType Value {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("specific_data")]
        public int SpecificData {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecificDataSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("summary", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("summary", Namespace="", IsNullable=false)]
    public class Summary {
        
        [System.Xml.Serialization.XmlElementAttribute("testtype", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Testtype {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("teststatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Teststatus {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("total")]
        public int Total {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("new")]
        public int New {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NewSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("active")]
        public int Active {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActiveSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("reviewed")]
        public int Reviewed {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReviewedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("approved")]
        public int Approved {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApprovedSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("resolved")]
        public int Resolved {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResolvedSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashresults", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("clashresults", Namespace="", IsNullable=false)]
    public class Clashresults {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Clashresult> _clashresult;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Clashgroup> _clashgroup;

        [System.Xml.Serialization.XmlElementAttribute("clashresult")]
        public System.Collections.ObjectModel.Collection<Clashresult> Clashresult {
            get {
                return this._clashresult;
            }
            private set {
                this._clashresult = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClashresultSpecified {
            get {
                return this.Clashresult.Count != 0;
            }
        }
        
        public Clashresults() {
            this._clashresult = new System.Collections.ObjectModel.Collection<Clashresult>();
            this._clashgroup = new System.Collections.ObjectModel.Collection<Clashgroup>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("clashgroup")]
        public System.Collections.ObjectModel.Collection<Clashgroup> Clashgroup {
            get {
                return this._clashgroup;
            }
            private set {
                this._clashgroup = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClashgroupSpecified {
            get {
                return this.Clashgroup.Count != 0;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashresult", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("clashresult", Namespace="", IsNullable=false)]
    public class Clashresult {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Comment> _comments;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Clashobject> _clashobjects;

        [System.Xml.Serialization.XmlElementAttribute("parentgroup", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Parentgroup {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("description", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Description {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("resultstatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Resultstatus {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("clashpoint", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Position3FType Clashpoint {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("approveddate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DateType Approveddate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("createddate")]
        public DateType Createddate {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("approvedby", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Approvedby {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArray("comments")]
        [System.Xml.Serialization.XmlArrayItem("comment", IsNullable=false)]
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
                return this.Comments.Count != 0;
            }
        }
        
        public Clashresult() {
            this._comments = new System.Collections.ObjectModel.Collection<Comment>();
            this._clashobjects = new System.Collections.ObjectModel.Collection<Clashobject>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("clashobjects", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("clashobject", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<Clashobject> Clashobjects {
            get {
                return this._clashobjects;
            }
            private set {
                this._clashobjects = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClashobjectsSpecified {
            get {
                return this._clashobjects.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("clashtasklink", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ClashresultClashtasklink Clashtasklink {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        public string Href {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("guid")]
        public string Guid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("status")]
        public ResultstatusType Status {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("distance")]
        public float Distance {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistanceSpecified {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ClashresultClashobjects", Namespace="", AnonymousType=true)]
    public class ClashresultClashobjects {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Clashobject> _clashobject;

        [System.Xml.Serialization.XmlElementAttribute("clashobject")]
        public System.Collections.ObjectModel.Collection<Clashobject> Clashobject {
            get {
                return this._clashobject;
            }
            private set {
                this._clashobject = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClashobjectSpecified {
            get {
                return this.Clashobject.Count != 0;
            }
        }
        
        public ClashresultClashobjects() {
            this._clashobject = new System.Collections.ObjectModel.Collection<Clashobject>();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashobject", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("clashobject", Namespace="", IsNullable=false)]
    public class Clashobject {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Objectattribute> _objectattribute;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _pathlink;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Smarttag> _smarttags;

        [System.Xml.Serialization.XmlElementAttribute("objectattribute")]
        public System.Collections.ObjectModel.Collection<Objectattribute> Objectattribute {
            get {
                return this._objectattribute;
            }
            private set {
                this._objectattribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectattributeSpecified {
            get {
                return this.Objectattribute.Count != 0;
            }
        }
        
        public Clashobject() {
            this._objectattribute = new System.Collections.ObjectModel.Collection<Objectattribute>();
            this._pathlink = new System.Collections.ObjectModel.Collection<string>();
            this._smarttags = new System.Collections.ObjectModel.Collection<Smarttag>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("layer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Layer {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArray("pathlink")]
        [System.Xml.Serialization.XmlArrayItem("node", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public System.Collections.ObjectModel.Collection<string> Pathlink {
            get {
                return this._pathlink;
            }
            private set {
                this._pathlink = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PathlinkSpecified {
            get {
                return this.Pathlink.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlArray("smarttags")]
        [System.Xml.Serialization.XmlArrayItem("smarttag", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<Smarttag> Smarttags {
            get {
                return this._smarttags;
            }
            private set {
                this._smarttags = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SmarttagsSpecified {
            get {
                return this.Smarttags.Count != 0;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("objectattribute", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("objectattribute", Namespace="", IsNullable=false)]
    public class Objectattribute {
        
        [System.Xml.Serialization.XmlElementAttribute("name", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Value {
            get;
            set;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashgroup", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("clashgroup", Namespace="", IsNullable=false)]
    public class Clashgroup {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ClashresultClashtasklink", Namespace="", AnonymousType=true)]
    public class ClashresultClashtasklink {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("smarttag", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("smarttag", Namespace="", IsNullable=false)]
    public class Smarttag {
    }
}
