namespace MinoDex.Model.Common.Enums
{
    /// <summary>
    /// The notes describe how each mode affects scoring. None is 0, so it is the value of an unset
    /// field.
    /// </summary>
    public enum HintType
    {
        /**
        NOTE: No hints at all; displaying the hint doesn´t have influence on the score at the end of the test.
         For example: In language e-learning there is a hint for each noun after a user selects or clicks that noun. This hint is a translation of that noun. So the word ´house´ will have a hint ´huis´ in Dutch.
         There is no grade at the end of language e-learning so you don´t have to fear that the answer is not correct at the end.
         **/
        None = 0,
        /**
        NOTE: This is a training; the answer is correct only if the user answers the question in 1 time; if the user selects anything that´s not correct the result will be negative; 
        the hint will come after the user pressed the button 'grade' (or the equivalent).
        For example: Status (content) 2A.2.5 (English version) is this kind of hint. If there´s any selection that´s not correct the user will get no points for this question; the state will be negative for this question.
         **/
        Immediate = 1,
        /**
        NOTE: This is a test; during the test there are going to be negative points; the number of negative points is the same as the number of hints/the number of mistakes; 
        there will be no hint after pressing a special button; the final grade (result) will influence the hints IF the "influence hint to grade"-flag was set to 'true'.
         **/
        AtCorrection = 2
    }
}
