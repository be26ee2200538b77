/*
 * Walks listing pages one by one in the browser Driver and gathers a name and link from each
 * profile entry into Session.Targets, up to Session.TargetLimit. The XPath expressions come from
 * the App code registry keyed by ToolId, with built-in ones used when the registry gives nothing.
 * Each pass reads one page, then clicks the next page link and loops, or breaks when the limit is
 * reached or no link is found. The step counter records the last stage reached, so the catch can
 * log where an exception came from.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Sunny.UI;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmGaltaZa : FrmWithCallBack
    {
        public async Task ScrapeList(HtmlElement element = null)
        {
            // Stage numbers 5 and 15 are each set twice, so a logged 5 or 15 can mean either of
            // the two stages.
            var step = 0;
            var lead = new DataList();
            try
            {
                // Each pass handles one listing page and ends in either continue, after a page
                // link is clicked, or the break at the bottom.
                while (true)
                {
                    // The registry is filled before the lookups below on every pass, so in
                    // development mode those lookups can find these entries.
                    if (IsDevelopment)
                    {
                        App.IsiListKode(ToolId, 301, b(-255840378) + b(1029717302), b(-936873421) + b(236406826));
                        App.IsiListKode(ToolId, 301, b(1182830151) + b(-1516475139), b(867187900) + b(1245166005));
                        App.IsiListKode(ToolId, 301, b(-295263484) + b(-826153577), b(-1410875599) + b(1742684832));
                        App.IsiListKode(ToolId, 301, b(-931663995) + b(1980670574) + b(-2012325449) + b(-1338227573), b(-1288855788) + b(-206188822));
                        App.IsiListKode(ToolId, 301, b(-1764795107) + b(460644057), b(408024238) + b(-1982695000));
                        App.IsiListKode(ToolId, 301, b(1574996440) + b(-1961617380), b(1043096606) + b(-1707971221));
                    }
                    //Response
                    var xpResponse = App.ProsesCode(ToolId, b(-1598151339) + b(802046900));
                    // An empty or null registry value falls back to the built-in expression, so a
                    // registry entry overrides only the expression it names.
                    if (xpResponse.IsNullOrEmpty()) xpResponse = b(-21466672) + b(-1098604176) + b(659331403) + b(-704785006) + b(-933256291) + b(-1104027107) + b(-185380383) + b(748246338) + b(-1333484992);
                    //Profile
                    var xpProfile = App.ProsesCode(ToolId, b(827331528) + b(-1800801842) + b(-980249528) + b(-1838864533) + b(649446443));
                    if (xpProfile.IsNullOrEmpty()) xpProfile = b(-1132252590) + b(-665315523) + b(413435952) + b(1047383749) + b(1016449735) + b(-654722120) + b(-611997831);
                    //Name
                    var xpName = App.ProsesCode(ToolId, b(-1544663495) + b(680756150) + b(1660731533) + b(27148132));
                    if (xpName.IsNullOrEmpty()) xpName = b(415475102) + b(-1878543171) + b(-1986816797) + b(283069095) + b(1374375499) + b(-2068648070);
                    //Web
                    var xpWeb = App.ProsesCode(ToolId, b(415102422) + b(1551045845) + b(1769149179));
                    if (xpWeb.IsNullOrEmpty()) xpWeb = b(554563897) + b(-250377040);
                    //URL
                    var xpUrl = App.ProsesCode(ToolId, b(925875208) + b(1123939721) + b(670485192) + b(1629090996));
                    if (xpUrl.IsNullOrEmpty()) xpUrl = b(-65739253) + b(1135806847) + b(-146811678) + b(-1811554269) + b(110879926) + b(-723386101);
                    //Prev
                    var xpPrev = App.ProsesCode(ToolId, b(832914211) + b(1119924959));
                    if (xpPrev.IsNullOrEmpty()) xpPrev = b(1453786011) + b(-1545313916) + b(2132209062);

                    step = 2;
                    // A null result means no results container appeared, so scraping is stopped
                    // and the method returns without touching later pages.
                    var elmResponse = await Driver.WaitForXPathAsync(xpResponse, null);
                    if (elmResponse == null)
                    {
                        AddLog(b(2043151552) + b(1442436099), b(1561613030) + b(-809754471), true);
                        StopScrape();
                        return;
                    }

                    step = 3;
                    var profileElements = await elmResponse.XPathAsync(xpProfile);
                    // StopScrape is called here but the method goes on: the foreach has nothing to
                    // do, and flow reaches the next-page check.
                    if (profileElements.Length == 0)
                    {
                        AddLog(b(1132854949) + b(-883053343), b(526031597) + b(-763843867), true);
                        StopScrape();
                    }

                    step = 4;
                    foreach (var profile in profileElements)
                    {
                        // A fresh DataList for each entry keeps a name or link read from an
                        // earlier entry from carrying over.
                        lead = new DataList();
                        // Once the count reaches the limit, the rest of the entries are skipped
                        // without being read. With a limit of 50 and 50 targets, every later entry
                        // is passed over.
                        if (Session.Targets.Count >= Session.TargetLimit) continue;

                        // A script is run on the entry before it is read, and its result is
                        // discarded.
                        await profile.EvaluateFunctionAsync(b(-1710015856) + b(-1024741563));

                        step = 5;
                        var webElements = await profile.XPathAsync(xpWeb);
                        if (webElements.Length > 0)
                        {
                            // Only the first match is read; with no match, Url stays null and the
                            // entry is dropped at step 7.
                            lead.Url = await webElements[0].EvaluateFunctionAsync<string>(b(1429026966) + b(1458016565), webElements[0]);
                        }

                        step = 5;
                        var nameElements = await profile.XPathAsync(xpName);
                        if (nameElements.Length > 0)
                        {
                            lead.Name = await nameElements[0].EvaluateFunctionAsync<string>(b(-555422840) + b(-1002333203), nameElements[0]);
                        }

                        step = 7;
                        // An entry is kept only when both its name and its link are non-empty; an
                        // entry missing either is skipped without a log.
                        if (!string.IsNullOrEmpty(lead.Name) && !string.IsNullOrEmpty(lead.Url))
                        {
                            step = 8;
                            // The id is the last piece of the link after it is split on the
                            // separator. If the separator does not occur, Split gives a
                            // one-element array, so the whole link becomes the id.
                            var leadId = lead.Url.Split(b(1223693595) + b(1886935057), StringSplitOptions.None).Last();
                            Session.Targets.Add(new LeadTarget(leadId, lead.Name, lead.Url, ToolCode, Session.SearchKeyword));
                        }
                    }

                    step = 9;
                    if (Session.IsDebug)
                    {
                        // The debug line shows the page number, the number of entries on this page
                        // and the running total of targets.
                        AddLog(string.Format(b(-446151872) + b(-1982812179), Session.Page, profileElements.Length, Session.Targets.Count), b(-1940840673) + b(-1512833542), true);
                    }

                    step = 10;
                    // Waits up to 30000 ms for the pagination element. WaitElementSafe gives null
                    // instead of throwing, so a missing element is logged here and does not reach
                    // the catch.
                    var elmNext = await Driver.WaitElementSafe(xpUrl, true, 30000);
                    if (elmNext == null)
                    {
                        AddLog(BaseConfig<CT>.Current.LinkNextPageNotFound, b(1583844360) + b(-1236254162), true);
                    }

                    step = 11;
                    // At or above the limit, this block is skipped and the loop ends at the break
                    // below.
                    if (Session.Targets.Count < Session.TargetLimit)
                    {
                        step = 12;
                        // Below the limit with no pagination element, the loop ends; the not-found
                        // message was already logged above.
                        if (elmNext == null) break;
                        var urlPrevElements = await elmNext.XPathAsync(xpPrev);
                        if (urlPrevElements.Length > 0)
                        {
                            step = 13;
                            var urlPrev = await urlPrevElements[0].EvaluateFunctionAsync<string>(b(-164452688) + b(-487619715) + b(1332605436) + b(-1164536419), urlPrevElements[0]);
                            step = 14;
                            // The number read from the element plus one is the page to open: text
                            // "3" gives 4, and urlPrev becomes "4". Text that is not a number
                            // makes int.Parse throw, and the catch logs step 14.
                            var curPage = int.Parse(urlPrev) + 1;

                            urlPrev = curPage.ToString();
                            if (IsDevelopment)
                            {
                                App.IsiListKode(ToolId, 301, b(722820451) + b(966486400) + b(-137229731) + b(1607845160), b(-1758591449) + b(-270324919) + urlPrev + b(-49776450));
                            }

                            step = 15;
                            var xpPage = App.ProsesCode(ToolId, b(-1343377903) + b(1140764730) + b(-1230434214) + b(-145229577) + b(-187320454) + b(1329280091) + b(2066037136) + b(600446464) + b(1411412020));
                            // With no registry entry, the built-in expression embeds the page
                            // number. A stored expression is used as it is unless it contains the
                            // checked text, in which case Replace inserts the number.
                            if (xpPage.IsNullOrEmpty())
                            {
                                xpPage = b(1842367571) + b(1996242107) + b(965376594) + b(296676428) + b(1098900513) + b(877055425) + b(-1175582083) + b(1014999363) + b(211152828) + b(891057112) + b(-1892783140) + b(-392825) + b(1316560239) + b(-145022051) + b(-1181989060) + b(-742830291) + b(-910869020) + urlPrev + b(-200650335);
                            }
                            else
                            {
                                if (xpPage.Contains(b(-242273559) + b(-1037932678) + b(1373036833) + b(-1415683808) + b(-1293987843) + b(-2012413134) + b(-147863591) + b(1507215007) + b(-485793056)))
                                    xpPage = xpPage.Replace(b(852257963) + b(2114857482) + b(98555023) + b(-1233856209) + b(-124710640) + b(1383019269) + b(-862466156) + b(2140454722) + b(1928310203) + b(582227553), urlPrev);
                            }

                            step = 15;
                            var pageLinks = await elmNext.XPathAsync(xpPage ?? "");
                            if (pageLinks.Length > 0)
                            {
                                step = 16;
                                // Runs a script on the page link, waits, runs a second script and
                                // waits again. Both waits use the same random number of whole
                                // seconds between the configured next-page minimum and maximum, so
                                // a value of 4 gives 4000 ms each time, 8 seconds per page turn.
                                await pageLinks[0].EvaluateFunctionAsync(b(1706360652) + b(-2976673) + b(-1127828234) + b(547444259) + b(1736341006) + b(1068297974) + b(1049962436) + b(1596129441) + b(2083678427) + b(418697126) + b(1088281029) + b(-342430076) + b(-981545792) + b(-975880029) + b(48314054) + b(-1314640920) + b(627856636) + b(2009716078) + b(834016874) + b(76254006) + b(703279102) + b(1644724137) + b(2007312191) + b(402799328) + b(-737325708));
                                var randomInterval = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                                await Task.Delay(randomInterval * 1000);
                                await pageLinks[0].EvaluateFunctionAsync(Module1.SERT("✍❈❕❖❈✍❆✋✄✁✋✃❀❁", 453453672));
                                await Task.Delay(randomInterval * 1000);
                                // The page counter rises only after a page link has been clicked,
                                // just before the next pass.
                                Session.Page++;
                                continue;
                            }
                            else
                            {
                                // The pagination element held no link for the wanted page; the
                                // LimitResults text is logged and the loop ends.
                                AddLog(BaseConfig<CT>.Current.LimitResults, b(502492642) + b(1414204186) + b(-1583571746) + b(1689276140), true);
                            }
                        }
                        else
                        {
                            // No current-page number was found inside the pagination element, so
                            // the loop ends after this log.
                            AddLog(BaseConfig<CT>.Current.LimitResults, b(-1520286561) + b(420228765) + b(-891973201), true);
                        }
                    }

                    // Every path that does not continue ends the loop here.
                    break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged with the step number and its message and is not
                // rethrown, so the task the caller awaits completes normally.
                AddLog(string.Format(b(589893372) + b(782922314) + b(1316634722) + b(-2018020035) + b(-1463056522) + b(-2020653350), step, e.Message), b(-1555032293) + b(-1124329612) + b(-156337397) + b(193197227) + b(-1458398631) + b(1397179281) + b(1405146864) + b(-1127385209), true);
            }
        }
    }
}
