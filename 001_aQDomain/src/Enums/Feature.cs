namespace aQ.Domain.Enums;

public enum Feature
{
    /// <summary>
    /// Every value is above 100, as the comment on Wiris requires; new switches take an unused
    /// number above 100.
    /// </summary>
    Wiris = 101, //Make sure this is never equal to 100 or smaller because this is our starting value when overriding config values
    Readspeaker = 102,
    PreloadMedia = 104,
    Charmap = 105,
    Calculator = 106,
    OfflinePackages = 107,
    AutomaticAIGeneration = 108, //This is the master switch, and only to be used by the V2 assignments, the values below are used by the old assignments to force a feature
    XliffImportExport = 111,
    ExtractAudioTrack = 112,
    CanDisablePlayerFinishButton = 116,
    CanUsePlayerInterruptButton = 117,
    ScormAssignments = 118,
    RegistrationPage = 119,
    DarkMode = 120,
    PreventPasswordChangeByUser = 121,
    MonitoringExams = 122,

    /// <summary>
    /// Obsolete only as a warning, so existing uses still compile.
    /// </summary>
    [Obsolete("Obsolete / Edumatic only. Please use AdaptiveAssignment instead.")]
    Adaptivity = 123,
    Edumail = 124,
    Certification = 126,
    It1000 = 128,
    CornerStone = 129,
    AFAS = 130,
    ShowRemainingTimeOnPortal = 132,
    ExtendedLogging = 133,
    LTI = 134,
    SSO = 135,
    PlayerEncryption = 136,
    LegacyUseOfMetadata = 137,
    Metadata = 139,
    Scenarios = 140,
    Webhooks = 141,
    OnTheFly = 142,
    TreeNodeComment = 143,
    TreeNodeVersion = 144,
    AccessCodePageInIFrame = 145,
    TextHighlighter = 148,
    ContentReview = 149,
    FroalaPasteHtml = 150,
    /// <summary>
    /// Gaps such as 153 and 155 are unused numbers and should not be filled casually.
    /// </summary>
    AdaptiveAssignment = 151, //This is the master switch, combined with a couple of extra settings of the assignment version
    DeleteItemFromCasusInAssignment = 152,
    ShowUsernameOnPortalAndPlayer = 154,
    ShowResultsOnPortal = 157,
    ShowSearchAndFilterOnPortal = 158,
    ShowUpcomingSchedulesOnPortal = 160,
    ShowFinishedSchedulesOnPortal = 161,
    ShowResultsOnPortalPassedFailed = 162,
    ShowResultsOnPortalDownloadCertificates = 163,
    AdaptivityCutoffScoresBasedOnTotal = 164, //Total score vs Passing Score per Assignment of based on time
    AdvancedReports = 165,
    AdaptivityBasedOnItemAnswer = 166,
    ParseHtmlForPlayerMediaViewModels = 168,
    Rubrics = 169,
    ConcurrentUsers = 170,
    GradingTasks = 171,
    GradeAssignments = 172,
    LTILinkToResults = 173,
    EnableFileScan = 174,
    QTI2_1Import = 175,
    PdfImport = 176,
    PerformServersideEvaluationCheck = 177,
    PersistServersideEvaluation = 178,
    SignInCodes = 179,
    AccessCodes = 180,
    /// <summary>
    /// A separate number from AccessCodes, so the two switches are set independently.
    /// </summary>
    AccessCodesCreation = 181,  //do not use AccessCodes enum but this new one to prevent full switch UI on all users of other clients!!
    BasicItemAnalysis = 182,
    ExtendedItemAnalysis = 183,
    MereosProctoring = 184
}
