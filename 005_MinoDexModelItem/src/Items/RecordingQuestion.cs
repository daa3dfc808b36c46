using System.Collections.Generic;
using Newtonsoft.Json;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Rubrics;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
	public class RecordingQuestion : Question<RecordingInteraction>
	{
		/// <summary>
		/// Both score bounds are 0, so Standard scoring never awards points for a recording.
		/// </summary>
		public RecordingQuestion() : base()
		{
			Type = ItemType.Recording;
		}

		[JsonProperty("recordingtype")]
		public RecordingType RecordingType { get; set; } = RecordingType.AUDIO_VIDEO;

		[JsonProperty("hasPlayButton")]
		public bool IsPlayButtonVisible { get; set; } = true;

		/// <summary>
		/// Base file for the Recording Question
		/// </summary>
		[JsonProperty("asset")]
		public Asset Base { get; set; }

		public override float CalculatedMinimumScore => 0;

		public override float CalculatedMaximumScore => 0;

		/// <summary>
		/// Requires recording (the device should be checked)
		/// </summary>
		public override bool NeedsRecording => true;

		/// <summary>
		/// Has a limited number of attempts
		/// </summary>
		[JsonProperty("limited_attempts")]
		public bool HasLimitedAttempts { get; set; }

		/// <summary>
		/// Maximum number of attempts
		/// </summary>
		[JsonProperty("max_attempts")]
		public int NumberOfAttemptsAllowed { get; set; }

		/// <summary>
		/// Sequential interactions, not jump to
		/// </summary>
		[JsonProperty("consecutive_mode")]
		public bool ConsecutiveMode { get; set; }

		[JsonProperty("delay_turn")]
		public bool HasAutoRecord { get; set; }

		[JsonProperty("delay")]
		public int NumberOfSecondsDelay { get; set; }

		[JsonProperty("segment_mode")]
		public bool HasAutoRecordSegment { get; set; }

		[JsonProperty("segment_mode_delay")]
		public int NumberOfSecondsDelaySegment { get; set; }

		/// <summary>
		/// Segment/Row markers are set by the user
		/// </summary>
		[JsonProperty("user_defined_markers")]
		public bool HasUserDefinedMarkers { get; set; }

		/// <summary>
		/// Segment/Row markers in seconds
		/// </summary>
		[JsonProperty("markers")]
		public int[] Markers { get; set; }

		/// <summary>
		/// Rubric used to score the recording
		/// </summary>
		public RubricScoreData RubricScoreData { get; set; }

		public override List<ValidationError> ValidateQuestion()
		{
			List<ValidationError> validationErrors = base.ValidateQuestion();

			// The source file is only required when Type is RecordingWordsQuestion; the
			// constructor here sets RecordingQuestion, so the check only applies when a subtype
			// changes Type.
			if (Type == ItemType.AudioRecordPlayback && this.Base == null)
				validationErrors.Add(new ValidationError(ValidationErrorReason.NoSourceFile, Type));


			return validationErrors;
		}
	}
}
