/*
 * Strongly typed Crystal Reports class for the embedded rptUsers.rpt report, exposing its seven
 * sections by position, and a cacheable component that builds a new instance of that report on
 * request.
 */
namespace ReportKing
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    /// <summary>
    /// The two resource names must match the embedded report's name for the report definition to be
    /// found.
    /// </summary>
    public class rptUsers : ReportClass
    {
        
        public rptUsers()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                return "rptUsers.rpt";
            }
            // Setters discard assignments, so these properties always return the values shown.
            set
            {
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        public override string FullResourceName
        {
            get
            {
                return "ReportKing.rptUsers.rpt";
            }
            set
            {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Sections are taken by index, so these properties follow the section order in the
                // report file: Section1 is index 0 and Section5 is index 6.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
    }
    
    /// <summary>
    /// Component form of the report for use with a report cache: it marks the report as cacheable
    /// and creates instances on demand.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptUsers : Component, ICachedReport
    {
        
        public CachedrptUsers()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Database logon information is not shared between cached instances.
                return false;
            }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default cache timeout constant.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Each call builds a new report and gives it this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            rptUsers rptUsers = new rptUsers();
            rptUsers.Site = this.Site;
            return rptUsers;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null supplies no custom cache key.
            return null;
        }
    }
}
