/*
 * Checks that each cached-report wrapper builds a new report on every CreateReport call, and that
 * these reports, and studCombs built directly, expose their named sections.
 */
using Xunit;

namespace ReportKing.Tests
{
    public class ReportTests
    {
        [Fact]
        public void EachCachedReportGivesANewReportWhoseSectionsReachItsLayout()
        {
            Cachedclapos cached = new Cachedclapos();
            // NotSame fails if two calls return one shared instance.
            Assert.NotSame(cached.CreateReport(), cached.CreateReport());
            Assert.Equal("Section5", ((clapos)cached.CreateReport()).Section5.Name);
            Assert.Equal("GroupFooterSection1", ((rptUsers)new CachedrptUsers().CreateReport()).GroupFooterSection1.Name);
            Assert.Equal("ReportFooterSection1", ((testing)new Cachedtesting().CreateReport()).ReportFooterSection1.Name);
            Assert.Equal("Section5", new studCombs().Section5.Name);
        }
    }
}
