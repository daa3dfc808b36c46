/*
 * Checks the domain models' computed members with xUnit facts on objects built in memory, so each
 * Projectable expression runs as plain C#. The facts share one Now, read once per class, so that
 * dates built from it compare exactly. They cover session and schedule status, date fallbacks,
 * grading eligibility, nested-set tree paths, string encryption, enum helpers, template overrides,
 * theme defaults, translations, report copying, background task state and sign-in provider
 * validation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using aQ.Domain.Converters;
using aQ.Domain.Enums;
using aQ.Domain.Models.AdvancedReports;
using aQ.Domain.Models.BackgroundTasks;
using aQ.Domain.Models.Contexts;
using aQ.Domain.Models.Grading;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Planning;
using aQ.Domain.Models.Sessions;
using aQ.Domain.Models.Theming;
using aQ.Domain.Models.Translation;
using aQ.Domain.Models.Tree;
using MinoDex.Model.Context;
using Newtonsoft.Json;
using Xunit;

namespace Tests.Domain;

public class DomainTests
{
    /// <summary>
    /// Read once so that every date a test builds is an exact offset of the same instant; Status
    /// still reads the clock itself, which is why its cases keep wide margins of hours.
    /// </summary>
    private static readonly DateTimeOffset Now = DateTimeOffset.UtcNow;

    [Fact]
    public void SessionStatusFollowsStartStopAndEffectiveAccessStop()
    {
        // AccessStop one hour ago is past for an unstarted session but not yet a day past for a
        // started one, so the same schedule gives both outcomes below.
        var schedule = new Schedule { AccessStop = Now.AddHours(-1), ReviewStart = Now, ReviewEnabled = true };

        Assert.Equal(SessionStatus.NotStarted, new PackageSessions().Status);
        Assert.Equal(SessionStatus.Started, new PackageSessions { StartDateTime = Now }.Status);
        // StopDateTime wins over StartExpired, because expiry is checked only while the session
        // has no stop time.
        Assert.Equal(SessionStatus.Finished, new PackageSessions { StartDateTime = Now, StopDateTime = Now, StartExpired = true }.Status);
        Assert.Equal(SessionStatus.Expired, new PackageSessions { StartExpired = true }.Status);
        // The schedule's access stop is used when the session has none.
        Assert.Equal(SessionStatus.Expired, new PackageSessions { Schedule = schedule }.Status);
        // The session's own AccessStop, an hour ahead, takes precedence over the schedule's past
        // one, so the session is not expired.
        Assert.Equal(SessionStatus.NotStarted, new PackageSessions { Schedule = schedule, AccessStop = Now.AddHours(1) }.Status);
        // A started session gets 24 hours of grace after the access stop.
        Assert.Equal(SessionStatus.Started, new PackageSessions { Schedule = schedule, StartDateTime = Now.AddHours(-2) }.Status);
        // No schedule here: an access stop 25 hours ago is one hour beyond the grace, so the
        // started session is Expired.
        Assert.Equal(SessionStatus.Expired, new PackageSessions { StartDateTime = Now.AddDays(-3), AccessStop = Now.AddHours(-25) }.Status);
    }

    [Fact]
    public void CalculatedDatesFallBackToTheSchedule()
    {
        // The schedule's ReviewEnabled false is used even though its review dates are set, because
        // the session has no ReviewEnabled of its own.
        var schedule = new Schedule { AccessStart = Now.AddDays(-1), AccessStop = Now, FixedEndTime = Now, ReviewStart = Now, ReviewStop = Now.AddDays(1), ReviewEnabled = false };
        // Only AccessStart is set on the session, so it alone is expected to differ from the
        // schedule's value.
        var session = new PackageSessions { Schedule = schedule, AccessStart = Now.AddDays(-2) };

        Assert.Equal(Now.AddDays(-2), session.CalculatedAccessStart);
        Assert.Equal(schedule.AccessStop, session.CalculatedAccessStop);
        Assert.Equal(schedule.FixedEndTime, session.CalculatedFixedEndTime);
        Assert.Equal(schedule.ReviewStart, session.CalculatedReviewStart);
        Assert.Equal(schedule.ReviewStop, session.CalculatedReviewStop);
        Assert.False(session.CalculatedReviewEnabled);
        Assert.Null(new PackageSessions().CalculatedAccessStop);
        // Without a schedule or a ReviewEnabled value, review is enabled only when both review
        // dates are set, as this and the next assertion show.
        Assert.True(new PackageSessions { ReviewStart = Now, ReviewStop = Now }.CalculatedReviewEnabled);
        Assert.False(new PackageSessions { ReviewStart = Now }.CalculatedReviewEnabled);
    }

    [Fact]
    public void ScheduleStatusRefinesPublishedByTheReferenceDate()
    {
        // AccessStart equals Now and the check is strict, so at Now the state stays Published, at
        // Now plus an hour it is Live, and at Now plus a day the stop is no longer later, giving
        // Finished.
        var schedule = new Schedule { ScheduleStateId = (int)CalculatedScheduleStatus.Published, AccessStart = Now, AccessStop = Now.AddDays(1) };

        Assert.Equal(CalculatedScheduleStatus.Published, schedule.CalculateScheduleStatus(Now));
        Assert.Equal(CalculatedScheduleStatus.Live, schedule.CalculateScheduleStatus(Now.AddHours(1)));
        Assert.Equal(CalculatedScheduleStatus.Finished, schedule.CalculateScheduleStatus(Now.AddDays(1)));
        // Only Published is refined by dates; another state id comes back as cast, even inside the
        // access window.
        schedule.ScheduleStateId = (int)CalculatedScheduleStatus.Draft;
        Assert.Equal(CalculatedScheduleStatus.Draft, schedule.CalculateScheduleStatus(Now.AddHours(1)));
    }

    [Fact]
    public void GradingSessionIsGradableByStageAndSessionStatus()
    {
        // Builds a grading session with one gradable item unless told otherwise; live sets the
        // stage's LiveGrading.
        GradingSession Grading(bool live, PackageSessions session, int gradable = 1, bool finished = false) => new GradingSession
        {
            Finished = finished,
            GradingTaskStage = new GradingTaskStage { LiveGrading = live },
            GradingTaskSession = new GradingTaskSession { GradableItemsCount = gradable },
            PackageSession = session
        };
        var started = new PackageSessions { StartDateTime = Now };
        var finished = new PackageSessions { StartDateTime = Now, StopDateTime = Now };

        // The cases expect a live stage to accept a started session and any other stage only a
        // finished one; an unstarted or expired session, zero gradable items or a grading already
        // finished are refused in each case shown.
        Assert.True(Grading(true, started).IsGradable);
        Assert.False(Grading(false, started).IsGradable);
        Assert.True(Grading(false, finished).IsGradable);
        Assert.False(Grading(true, new PackageSessions()).IsGradable);
        Assert.False(Grading(true, new PackageSessions { StartExpired = true }).IsGradable);
        Assert.False(Grading(false, finished, gradable: 0).IsGradable);
        Assert.False(Grading(false, finished, finished: true).IsGradable);
    }

    [Fact]
    public void GroupCountsOnlyActiveUsers()
    {
        var group = new Group();
        group.GroupUserManagement.Add(new GroupUserManagement { User = new User { Status = UserStatus.Active } });
        group.GroupUserManagement.Add(new GroupUserManagement { User = new User { Status = UserStatus.Active } });
        // Two active members and one inactive, and the expected count of 2 shows the inactive one
        // is left out.
        group.GroupUserManagement.Add(new GroupUserManagement { User = new User { Status = UserStatus.Inactive } });

        Assert.Equal(2, group.ActiveUserCount);
    }

    [Fact]
    public void TreePathListsTheAncestorsFromTheRoot()
    {
        var channel = new Channel { TreeStructures = new List<TreeStructure>() };
        // Adds each node to the channel's list as it is made, since Path looks for ancestors among
        // the channel's TreeStructures.
        TreeStructure Node(int id, int root, int left, int right)
        {
            var node = new TreeStructure { TreeStructureId = id, RootTreeStructureId = root, LeftValue = left, RightValue = right, Channel = channel };
            channel.TreeStructures.Add(node);
            return node;
        }
        // The leaf's interval is (3,4); nodes under root 1 whose intervals enclose it are 1
        // (1,10), 3 (2,7) and the leaf itself, ordered by LeftValue into 1>3>7. Node 8 (8,9) lies
        // outside it, and node 20 encloses it but has another root.
        Node(1, 1, 1, 10);
        Node(3, 1, 2, 7);
        var leaf = Node(7, 1, 3, 4);
        Node(8, 1, 8, 9);
        Node(20, 20, 1, 10);

        Assert.Equal("1>3>7", leaf.Path);
        // A node with no Channel gets a null path rather than an empty one.
        Assert.Null(new TreeStructure().Path);
    }

    [Fact]
    public void StringEncryptionRoundTripsOnlyWithTheSameKey()
    {
        var encrypted = "secret text".Encrypt("key one");

        // The two encryptions of the same text under the same key are expected to differ, while
        // decryption with that key still recovers the text.
        Assert.NotEqual("secret text".Encrypt("key one"), encrypted);
        Assert.Equal("secret text", encrypted.Decrypt("key one"));
        string other;
        // A wrong key may throw CryptographicException or return other text; both pass, as long as
        // the original text does not come back.
        try
        {
            other = encrypted.Decrypt("key two");
        }
        catch (System.Security.Cryptography.CryptographicException)
        {
            other = null;
        }
        Assert.NotEqual("secret text", other);
        // Encrypting an empty string is expected to throw ArgumentException.
        Assert.Throws<ArgumentException>(() => "".Encrypt("key"));
    }

    [Fact]
    public void EnumHelpers()
    {
        Assert.True(NotificationSetting.ImportItemBanksFailed.GetDefault());
        // GetDefault throws NotImplementedException for a setting with no default case, as
        // EnableExportMails shows.
        Assert.Throws<NotImplementedException>(() => NotificationSetting.EnableExportMails.GetDefault());

        Assert.Equal("pdf", BinaryAssetType.Pdf.GetExtension());
        // The extension lookup is expected to ignore case and a leading dot and to map jpeg to
        // Image, while GetExtension on Image throws.
        Assert.Equal(BinaryAssetType.Pdf, BinaryAssetTypeExtensions.GetBinaryAssetTypeFromExtension(".PDF"));
        Assert.Equal(BinaryAssetType.Image, BinaryAssetTypeExtensions.GetBinaryAssetTypeFromExtension("jpeg"));
        Assert.Throws<NotImplementedException>(() => BinaryAssetType.Image.GetExtension());

        Assert.True(MetadataType.EditableMultiSelectEnum.HasEnumValues());
        Assert.False(MetadataType.Number.HasEnumValues());
        Assert.True(MetadataType.EditableEnum.IsEditable());
        Assert.False(MetadataType.EditableEnum.IsMultiSelect());

        // Parse reads the language part of en-GB and falls back to EN for an unknown code, whereas
        // TryParse returns false for it; the three-letter PRS is accepted and maps to Dari.
        Assert.Equal(TwoLetterIsoLanguage.EN, TwoLetterIsoLanguage.Parse("en-GB"));
        Assert.Equal(TwoLetterIsoLanguage.EN, TwoLetterIsoLanguage.Parse("xx"));
        Assert.True(TwoLetterIsoLanguage.TryParse("PRS", out var dari));
        Assert.Equal(Language.Dari, dari.Language);
        Assert.False(TwoLetterIsoLanguage.TryParse("xx", out _));

        // With EnumFlagsConverter, combined flags serialize as their integer value and read back
        // equal, and null JSON gives a null nullable enum.
        var settings = new JsonSerializerSettings { Converters = { new EnumFlagsConverter() } };
        var flags = AdvancedReportScheduleStatusFilter.Live | AdvancedReportScheduleStatusFilter.Archived;
        var json = JsonConvert.SerializeObject(flags, settings);
        Assert.Equal(((int)flags).ToString(), json);
        Assert.Equal(flags, JsonConvert.DeserializeObject<AdvancedReportScheduleStatusFilter>(json, settings));
        Assert.Null(JsonConvert.DeserializeObject<AdvancedReportScheduleStatusFilter?>("null", settings));
    }

    [Fact]
    public void TreeAssignmentTemplateResetAndOverride()
    {
        var baseData = new AssignmentTemplateData { ShowSolution = true, Resources = new List<Resource> { new Resource { Key = "message.passed", Show = false } } };
        var template = new TreeAssignmentTemplate { IsOverridden = true };

        // Resetting to the base JSON clears IsOverridden; data that keeps ShowSolution true is not
        // seen as overridden, while setting it false is.
        template.ResetJsonData(JsonConvert.SerializeObject(baseData));
        Assert.False(template.IsOverridden);
        Assert.False(template.IsJsonDataOverridden(JsonConvert.SerializeObject(new AssignmentTemplateData { ShowSolution = true })));

        template.SetJsonDataOverridden(JsonConvert.SerializeObject(new AssignmentTemplateData { ShowSolution = false }));
        Assert.True(template.IsOverridden);
    }

    [Fact]
    public void ReviewTemplateCopiesReviewSettingsAndPrintButtons()
    {
        var review = new ReviewAssignmentTemplate
        {
            Type = ReviewAssignmentTemplateType.AnswerCorrectionSolutionFeedbackPrint,
            JsonData = JsonConvert.SerializeObject(new AssignmentTemplateData { ShowCorrection = true, ShowFeedback = true })
        };

        // The data passed in supplies the header type, while the review template's JSON supplies
        // correction and feedback.
        var data = review.BuildTemplateDataForReview(new AssignmentTemplateData { HeaderType = MinoDex.Model.Common.Enums.HeaderType.None });

        Assert.True(data.ShowCorrection);
        Assert.True(data.ShowFeedback);
        Assert.Equal(MinoDex.Model.Common.Enums.HeaderType.None, data.HeaderType);
        // The print buttons show by default, so nothing differs from the defaults.
        Assert.Empty(data.Resources);

        // The Answer type is expected to hide both print buttons through resources whose Show is
        // false.
        review.Type = ReviewAssignmentTemplateType.Answer;
        data = review.BuildTemplateDataForReview(new AssignmentTemplateData());
        Assert.Equal(new[] { "button.print", "button.printassignment" }, data.Resources.Where(r => !r.Show).Select(r => r.Key).OrderBy(k => k));
    }

    [Fact]
    public void ThemeTranslationReportAndTaskRules()
    {
        // Dark and normal modes differ in background, and a reseller's set is expected to hold the
        // same keys as the default one.
        Assert.Equal("#282C2E", ThemeDefaults.Get(ViewMode.Dark, Reseller.None)["--var-color-background"]);
        Assert.Equal("#FFFFFF", ThemeDefaults.Get(ViewMode.Normal, Reseller.None)["--var-color-background"]);
        Assert.Equal(ThemeDefaults.Get(ViewMode.Normal, Reseller.None).Keys.OrderBy(k => k), ThemeDefaults.Get(ViewMode.Normal, Reseller.Signpost).Keys.OrderBy(k => k));

        var translation = new Translation { NlNlValue = "hallo", FrFrValue = "bonjour", EnGbValue = "hello" };
        // fr-BE picks the French value, so the lookup goes by language rather than by region, and
        // the invariant culture falls back to English.
        Assert.Equal("bonjour", translation.GetTranslationValue(new CultureInfo("fr-BE")));
        Assert.Equal("hello", translation.GetTranslationValue(CultureInfo.InvariantCulture));

        var report = new AdvancedReport { Name = "report", OriginalAdvancedReportId = 4 };
        var schedules = new AdvancedReportSourceDataSchedule { Order = 2, AdvancedReport = report };
        schedules.Filters.Add(new AdvancedReportSourceDataFilterSchedule { ScheduleId = 9, AdvancedReportSourceData = schedules });
        report.SourceData.Add(schedules);
        // Copy is expected to copy the source data and its filters as new objects, point the
        // copied data back at the new report and keep OriginalAdvancedReportId; a report without
        // one gets its own id, 7, there.
        var copy = report.Copy();
        var copied = Assert.IsType<AdvancedReportSourceDataSchedule>(Assert.Single(copy.SourceData));
        Assert.Equal(("report", 4, 2), (copy.Name, copy.OriginalAdvancedReportId, copied.Order));
        Assert.Same(copy, copied.AdvancedReport);
        Assert.Equal(9, Assert.Single(copied.Filters).ScheduleId);
        Assert.NotSame(schedules.Filters.Single(), copied.Filters.Single());
        Assert.Equal(7, new AdvancedReport { AdvancedReportId = 7 }.Copy().OriginalAdvancedReportId);
        Assert.Equal(21, new ExportIt1000Configuration().Port);

        var task = new ImportTask();
        task.HasStarted(Now);
        task.HasFailed(Now.AddMinutes(1), TaskExceptionType.General, "x");
        Assert.Equal((BackgroundTaskState.Failed, Now, Now.AddMinutes(1)), (task.State, task.StartedOn.Value, task.EndedOn.Value));
        // HasFinished after HasFailed moves the state to Finished but keeps the exception
        // properties recorded by the failure.
        task.HasFinished(Now.AddMinutes(2));
        Assert.Equal((BackgroundTaskState.Finished, "x"), (task.State, task.ExceptionProperties));

        // Each invalid case drops fields from a valid one: the SAML one lacks the sign-on URL, the
        // OIDC one the client secret and response mode.
        Assert.True(new SamlConfiguration { SPEntityId = "sp", IdPEntityId = "idp", MetadataLocation = "m", SingleSignOnServiceUrl = "u" }.IsValid());
        Assert.False(new SamlConfiguration { SPEntityId = "sp", IdPEntityId = "idp", MetadataLocation = "m" }.IsValid());
        Assert.True(new OidcConfiguration { DiscoveryUrl = "d", ClientId = "c", ClientSecret = "s", ResponseType = "code", ResponseMode = "query", Scope = "openid" }.IsValid());
        Assert.False(new OidcConfiguration { DiscoveryUrl = "d", ClientId = "c", ResponseType = "code", Scope = "openid" }.IsValid());
    }
}
