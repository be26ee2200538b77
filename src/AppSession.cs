/*
 * Keeps one run's changing state in a single object; the constructor leaves every list empty and
 * every text field blank, and SetData swaps in whole result and log lists.
 */
using System;
using System.Collections.Generic;

namespace Obsalin;

public class AppSession
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string LastProcess { get; set; }
    public string SearchKeyword { get; set; }
    public string Category { get; set; }
    public int TargetLimit { get; set; } = 10;
    public bool IsDebug { get; set; } = false;
    public bool IsLoadImage { get; set; } = false;
    /// <summary>
    /// Paging and scroll positions count from 1.
    /// </summary>
    public int Page { get; set; } = 1;
    public int ScrollKe { get; set; } = 1;
    public bool IsProcessing { get; set; } = false;
    public bool IsStopScroll { get; set; } = false;
    public AppSettings Cfg { get; set; }
    public List<LeadTarget> Targets { get; set; }
    public List<Lead> Results { get; set; }
    public List<Log> Logs { get; set; }
    public List<string> ListIds { get; set; }
    public List<string> ListIdsStr { get; set; }
    public int JmlInsert { get; set; } = 0;
    public int JmlUpdate { get; set; } = 0;
    public int JmlIgnored { get; set; } = 0;
    public DateTime LastUpdate { get; set; }

    /// <summary>
    /// Code, Name and cfg are stored as given, and LastUpdate starts at the creation time in UTC.
    /// </summary>
    public AppSession(string code, string name, AppSettings cfg)
    {
        Code = code;
        Name = name;
        LastProcess = "";
        SearchKeyword = "";
        Category = "";
        Cfg = cfg;
        Targets = new List<LeadTarget>();
        Results = new List<Lead>();
        Logs = new List<Log>();
        ListIds = new List<string>();
        ListIdsStr = new List<string>();
        LastUpdate = DateTime.UtcNow;
    }

    /// <summary>
    /// The lists are stored by reference, not copied, so later changes by the caller show here;
    /// LastUpdate is stamped in UTC, as in the constructor.
    /// </summary>
    public void SetData(List<Lead> results, List<Log> logs)
    {
        Results = results;
        Logs = logs;
        LastUpdate = DateTime.UtcNow;
    }
}
