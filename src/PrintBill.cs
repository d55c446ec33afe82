using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

namespace TopCash {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    public class TableBill : ReportClass {
        public TableBill() {
        }

        public override string ResourceName {
            // The name has to match the embedded report resource. The setter ignores any assigned
            // value.
            get { return "TableBill.rpt"; }
            set {
                // do nothing
            }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                // Sections are also read by position, so Section1 to Section5 stay valid only
                // while the report keeps at least five sections in this order.
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return ReportDefinition.Sections[1];
            }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ReportDefinition.Sections[3];
            }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_order_price {
            get {
                // Parameters are read by position, so indexes 0 to 2 must follow the parameter
                // order stored in TableBill.rpt. If a parameter is added or reordered there, these
                // getters return the wrong field.
                return DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_total_price {
            get {
                return DataDefinition.ParameterFields[1];
            }
        }
    
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_order_name {
            get {
                return DataDefinition.ParameterFields[2];
            }
        }
    }
}


namespace TopCash {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;


    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedTableBill : System.ComponentModel.Component, ICachedReport {
        public CachedTableBill() {
        }
    
        /// <summary>
        /// The setters on these three properties discard assigned values, so caching behaviour can
        /// only be changed by overriding them.
        /// </summary>
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Reports from this wrapper never share database logon info with other cached reports.
        /// </summary>
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // do nothing
            }
        }

        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
    
        /// <summary>
        /// Builds a new TableBill on each call, and the caching service decides when to reuse it.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            TableBill rpt = new TableBill();
            // Passes the component's designer or container site on to each new report instance.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // A non-null key here replaces the default key, so it would have to differ for every
            // set of parameter values or different bills would share one cache entry.
            // The key is by default automatically created by the caching service based on the name of the report and parameter values

            return null;
        }
    }
}
