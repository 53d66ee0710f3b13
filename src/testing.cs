/*
 * Wraps a Crystal Reports layout that is stored as an embedded resource, so the program can create
 * it as a typed object. The testing class names the resource and gives typed access to five report
 * sections by position, with the fourth exposed as ReportFooterSection1. Cachedtesting implements
 * ICachedReport so a report host can cache instances. It reports itself as cacheable, does not
 * share database logon info and uses the default cache timeout. It creates each report through
 * CreateReport.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;


namespace ReportKing
{
  /// <summary>
  /// Summary description for testing.
  /// </summary>
  
  public class testing : CrystalDecisions.CrystalReports.Engine.ReportClass
  {
    public testing() 	{}
    
    /// <summary>
    /// The report engine loads the layout from this name. The setter ignores any value, so the name
    /// stays fixed.
    /// </summary>
    public override string ResourceName
    {
      get
      {
        return "testing.rpt";
      }
      set
      {
        // do nothing
      }
    }
    
    public override bool NewGenerator
    {
      get
      {
        return true;
      }
      set{} // do nothing
    }
    /// <summary>
    /// Qualifies the file name with the ReportKing namespace. The setter discards what it is given,
    /// as the other overrides do.
    /// </summary>
    public override string FullResourceName
    {
      get
      {
        return "ReportKing.testing.rpt";
      }
      set{} // do nothing
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1
    {
      // Each accessor reads its section by index on every call, relying on the layout's section
      // order and count.
      get { return this.ReportDefinition.Sections[0]; }
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section2
    {
      get { return this.ReportDefinition.Sections[1]; }
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3
    {
      get { return this.ReportDefinition.Sections[2]; }
    }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
    {
      // Same positional lookup as the other accessors; only the property name differs, and index 3
      // is taken to be a report footer.
      get { return this.ReportDefinition.Sections[3]; }
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5
    {
      get { return this.ReportDefinition.Sections[4]; }
    }
  }
  [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
  public class Cachedtesting : Component, ICachedReport
  {
   
    public Cachedtesting()
    { }
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool IsCacheable
    {
      // Always true, and assignments are ignored.
      get
      { return true; }
      set
      {}
    }
    	
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool ShareDBLogonInfo
    {
    get
      {  return false; }
    set
      { }
    }
      
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual System.TimeSpan CacheTimeOut
    {
    get
      { return CachedReportConstants.DEFAULT_TIMEOUT; }
    set
      {}
    }
      	
    public virtual ReportDocument CreateReport()
    {      
      // Each call builds a new testing report and passes this component's Site on to it.
      testing rpt =  new testing();
      rpt.Site = this.Site;
      return rpt;
    }
  
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      // Null means no custom cache key is supplied for the request.
      return null;
    }
  }
}
