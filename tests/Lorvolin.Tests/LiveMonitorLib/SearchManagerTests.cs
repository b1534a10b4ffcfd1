using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Tests.Equipments;
using Xunit;

namespace Lorvolin.Tests.LiveMonitorLib
{
    /// <summary>
    /// GuiLib's SearchManager (015) over a recorder registered the way the program registers equipment. The only
    /// recorder driver with an event search (030's ASR500) is not in the build: StandInEventSearch plays its part,
    /// registered as the recorder's "EventSearch" command through the equipment-type table.
    /// </summary>
    public class SearchManagerTests
    {
        private const string Catalog = "StandInRecorder";

        [Fact]
        public void EventSearch_GathersTheRecordersResultsAndReportsCompletion()
        {
            RegisterRecorderType();
            StandInEquipment.Records[6001] = new EquipmentModel { EquipmentId = 6001, CatalogName = Catalog, VersionNo = "1.0", IPAddress = "127.0.0.1", HttpPortNo = 80 };
            var cameras = new Collection<CameraKey> { new CameraKey(60011, 1, true, 540), new CameraKey(60012, 2, true, 540) };
            EquipmentManager.AddEquipmentKey(new EquipmentKey(6001, Catalog, "1.0", new TimeInfo(540, 0, new DateTime?[10], new DateTime?[10], "Tokyo"), cameras));
            EquipmentManager.Instance.Load();
            var user = new LogOnUserInfo(1);
            user.EnableCategories.Add("default");
            PermissionController.Instance.LogOnUserInfo = user;
            try
            {
                var target = new SearchTargetEquipmentInfo { EquipmentId = 6001 };
                target.TargetCameraIdList.Add(60012);
                var condition = new SearchCondition
                {
                    SearchType = SearchCondition.KindOfSearch.Event,
                    StartTime = new AsDateTime(new DateTime(2026, 3, 1, 0, 0, 0, DateTimeKind.Utc), 540, false),
                    EndTime = new AsDateTime(new DateTime(2026, 3, 1, 1, 0, 0, DateTimeKind.Utc), 540, false),
                    ManualSearch = SearchEventExistence.Event,
                };
                var manager = new SearchManager();
                manager.BeginSearch(new Lorvolin.Bus.Asx.Gui.GuiLib.SearchTargetEquipmentInfoCollection { target }, condition);

                for (int i = 0; i < 100 && manager.IsBusy; i++) Thread.Sleep(100);
                Assert.False(manager.IsBusy);
                SearchResultStatus status = manager.GetSearchStatus(6001);
                Assert.Equal(SearchProcessStatus.Success, status.Status);
                Assert.Equal(3, status.SearchMatchCount);
                Assert.Equal(3, status.SearchResultGetCount);
                Assert.Equal(1000, status.MaxSearchNum);
                Assert.Equal(3, manager.GetTotalSearchMatchCounts());

                SearchResultItem[] results = manager.GetSearchResult(6001);
                Assert.Equal(3, results.Length);
                Assert.All(results, r => Assert.Equal(60012, r.CameraId));
                Assert.Equal("3", results[2].RecordNo);
                Assert.Empty(manager.GetSearchResult(6001));
            }
            finally
            {
                PermissionController.Instance.LogOnUserInfo = null;
            }
        }

        private static void RegisterRecorderType()
        {
            if (EquipmentManager.Instance.GetEquipmentType(Catalog, "1.0") != null) return;
            var doc = new XmlDocument();
            doc.LoadXml("<EquipmentType CatalogName='" + Catalog + "' Version='' Component='" + typeof(StandInEquipment).FullName + ", Lorvolin.Tests'>"
                + "<Info Key='IconType' Value='StandInRecorder' />"
                + "<Command Name='EventSearch' Class='" + typeof(StandInEventSearch).FullName + ", Lorvolin.Tests' /></EquipmentType>");
            EquipmentManager.Instance.EquipmentTypes.Add(new EquipmentType(doc.DocumentElement));
        }
    }

    /// <summary>
    /// A recorder's event search as the drivers run it: on its own thread, results in pages (progress), then completion.
    /// It finds one recording every 20 minutes of the period on each target camera.
    /// </summary>
    public class StandInEventSearch : ISearch, ICommand
    {
        public StandInEventSearch(IEquipment equipment) { }

        public event EventHandler<SearchProgressEventArgs> SearchProgress;
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;
        public int MaxSearchNum { get; set; }

        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            new Thread(() =>
            {
                var found = new SearchResultCollection();
                foreach (int cameraId in targetEquipment.TargetCameraIdList)
                {
                    for (DateTime t = condition.StartTime.Gmt; t < condition.EndTime.Gmt && found.Count < MaxSearchNum; t = t.AddMinutes(20))
                    {
                        found.Add(new SearchResultItem { EquipmentId = targetEquipment.EquipmentId, CameraId = cameraId, RecordNo = (found.Count + 1).ToString(),
                            RecordDateTime = new AsDateTime(t, condition.StartTime.TimeZone, false), RecordTrigger = "MANUAL" });
                    }
                }
                var page = new SearchResultCollection();
                for (int i = 0; i < found.Count; i++)
                {
                    page.Add(found[i]);
                    if (page.Count == 2 || i == found.Count - 1)
                    {
                        SearchProgress(this, new SearchProgressEventArgs(targetEquipment, SearchProcessStatus.Executing, page, found.Count));
                        page = new SearchResultCollection();
                    }
                }
                SearchComplete(this, new SearchCompleteEventArgs(targetEquipment, found.Count, found.Count, SearchProcessStatus.Success));
            }) { IsBackground = true }.Start();
        }

        public void Cancel() { }
    }
}
