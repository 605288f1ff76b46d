namespace valderix.Riksbanken
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://swea.riksbank.se/xsd")]
    public class ServiceException : object, System.ComponentModel.INotifyPropertyChanged
    {
        private ServiceExceptionType serviceException1Field;

        [System.Xml.Serialization.XmlElementAttribute("ServiceException", Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            IsNullable = true, Order = 0)]
        public ServiceExceptionType ServiceException1
        {
            get { return this.serviceException1Field; }
            set
            {
                this.serviceException1Field = value;
                this.RaisePropertyChanged("ServiceException1");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://swea.riksbank.se/xsd")]
    public class ServiceExceptionType : Exception
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://swea.riksbank.se/xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceExceptionType))]
    public class Exception : object, System.ComponentModel.INotifyPropertyChanged
    {
        private object exception1Field;

        [System.Xml.Serialization.XmlElementAttribute("Exception", Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            IsNullable = true, Order = 0)]
        public object Exception1
        {
            get { return this.exception1Field; }
            set
            {
                this.exception1Field = value;
                this.RaisePropertyChanged("Exception1");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://swea.riksbank.se/xsd")]
    public class SearchRequestParameters : object, System.ComponentModel.INotifyPropertyChanged
    {
        private AggregateMethodType aggregateMethodField;

        private System.DateTime datefromField;

        private System.DateTime datetoField;

        private LanguageType languageidField;

        private bool minField;

        private bool avgField;

        private bool maxField;

        private bool ultimoField;

        private SearchGroupSeries[] searchGroupSeriesField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public AggregateMethodType aggregateMethod
        {
            get { return this.aggregateMethodField; }
            set
            {
                this.aggregateMethodField = value;
                this.RaisePropertyChanged("aggregateMethod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date",
            Order = 1)]
        public System.DateTime datefrom
        {
            get { return this.datefromField; }
            set
            {
                this.datefromField = value;
                this.RaisePropertyChanged("datefrom");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date",
            Order = 2)]
        public System.DateTime dateto
        {
            get { return this.datetoField; }
            set
            {
                this.datetoField = value;
                this.RaisePropertyChanged("dateto");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public LanguageType languageid
        {
            get { return this.languageidField; }
            set
            {
                this.languageidField = value;
                this.RaisePropertyChanged("languageid");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public bool min
        {
            get { return this.minField; }
            set
            {
                this.minField = value;
                this.RaisePropertyChanged("min");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        public bool avg
        {
            get { return this.avgField; }
            set
            {
                this.avgField = value;
                this.RaisePropertyChanged("avg");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
        public bool max
        {
            get { return this.maxField; }
            set
            {
                this.maxField = value;
                this.RaisePropertyChanged("max");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
        public bool ultimo
        {
            get { return this.ultimoField; }
            set
            {
                this.ultimoField = value;
                this.RaisePropertyChanged("ultimo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchGroupSeries", Form = System.Xml.Schema.XmlSchemaForm.Unqualified,
            Order = 8)]
        public SearchGroupSeries[] searchGroupSeries
        {
            get { return this.searchGroupSeriesField; }
            set
            {
                this.searchGroupSeriesField = value;
                this.RaisePropertyChanged("searchGroupSeries");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
