namespace MinoDex.Model.Common.Enums
{
    /// <summary>
    /// ItemType decides which view will render a specific item.
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// The numbers have gaps: 1, 2, 4, 13, 16 to 19 and 28 are unused. Keep existing numbers
        /// when adding members.
        /// </summary>
        ContentItem = 0,

        FillGaps = 3,

        MultipleChoice = 5,

        DragDropInText = 6,

        /// <summary>
        /// Will be rendered by bindings to a Rubrics
        /// </summary>
        Rubric = 7,

        DropdownInText = 8,

        /// <summary>
        /// Wil be rendered by bindings to an electronic journal entry. 
        /// </summary>
        JournalEntry = 9,

        /// <summary>
        /// Wil be rendered by bindings to a journal entry with electronic value booking.
        /// </summary>
        Balance = 10,

        IncomeStatement = 11,

        IncomeStatementProcessing = 12,

        MultipleResponse = 14,

        PollQuestion = 15,

        ArrangeVertical = 20,

        TranslateSentence = 21,

        SquareCrossword = 22,

        OpenQuestion = 23,

        SituationalJudge = 24,

        Captive = 25,

        GapsOnBackground = 26,

        Dictation = 27,

        DragDropTextOnBackground = 29,

        DropdownTextOnBackground = 30,

        DragDropImageOnBackground = 31,

        Matrix = 32,

        Recording = 33,

        Dialog = 34,

        MathGaps = 35,

        Dividesentence = 36,

        SelectText = 37,

        UploadFileQuestion = 38,

        TranslateSegmentsQuestion = 39,

        Matching = 40,
        
        ClickOnBackground = 41,

        ReviseText = 42,

        Canvas = 43,
        
        Interpreting = 44,

        VerbConjugation = 45,

        /// <summary>
        /// NoLongerSupported keeps 46 occupied, so the members after it continue from 47.
        /// </summary>
        NoLongerSupported = 46,
        DragDropInColumns = 47,
        BalanceFillGaps = 48,
        BalanceDragDrop = 49,
        BalanceDropdown = 50,
        BalanceMultipleChoice = 51,
        BalanceOpenQuestion = 52,
        AudioRecordPlayback = 53,
        OralQuestion = 54,
        ImageMatrix = 55,
        Regular = 56,
        TrueFalse = 57,
        Word = 58,
        ClozeText = 59,
        Situation = 60,
        Shuffle = 61,
        Table = 62,
        VerticalText = 63,
        Conversation = 64,
        VideoRecording = 65,
    }
}
