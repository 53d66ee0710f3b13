// Stand-in for the Crystal Reports engine, a renderer that is not rebuilt here. A report's layout
// is the embedded resource named by its FullResourceName; this stand-in reads from it only the
// names of the sections, one a line, in the order the report classes index them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Section
    {
        public Section(string name) { Name = name; }

        public string Name { get; private set; }
    }

    public class SectionCollection
    {
        private readonly List<Section> items;

        public SectionCollection(List<Section> sections) { items = sections; }

        public Section this[int index] { get { return items[index]; } }
    }

    public class ReportDefinition
    {
        public ReportDefinition(SectionCollection sections) { Sections = sections; }

        public SectionCollection Sections { get; private set; }
    }

    public class ReportDocument : Component
    {
        private ReportDefinition definition;

        public virtual string ResourceName { get; set; }

        public virtual string FullResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public ReportDefinition ReportDefinition
        {
            get
            {
                if (definition == null)
                {
                    // The layout is read here as plain lines of text. Crystal Reports instead
                    // loads a binary .rpt report from the resource, with its fields, formulas and
                    // data source.
                    Stream layout = GetType().Assembly.GetManifestResourceStream(FullResourceName);
                    if (layout == null)
                    {
                        throw new MissingManifestResourceException("Load report failed: no embedded layout named " + FullResourceName);
                    }
                    List<Section> sections = new List<Section>();
                    using (StreamReader reader = new StreamReader(layout))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.Trim() != "")
                            {
                                sections.Add(new Section(line.Trim()));
                            }
                        }
                    }
                    definition = new ReportDefinition(new SectionCollection(sections));
                }
                return definition;
            }
        }
    }

    public class ReportClass : ReportDocument
    {
    }
}

namespace CrystalDecisions.Shared
{
    /// <summary>
    /// Empty in this stub, whereas Crystal's ExportOptions carries the export format, the
    /// destination and their option objects.
    /// </summary>
    public class ExportOptions
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;

    public class RequestContext
    {
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(1);
    }

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }
}
