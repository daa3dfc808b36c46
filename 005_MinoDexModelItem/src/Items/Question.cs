using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;
using MinoDex.Model.Item.ItemContent;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
	/// <summary>
	/// Base for every scored question: it derives score bounds from the solution interactions and
	/// the scoring type and evaluates a student answer against them.
	/// </summary>
	public abstract class Question<TInteraction> : Item, IQuestion<TInteraction> where TInteraction : Interaction
	{
		/// <summary>
		/// General feedback
		/// </summary>
		[JsonProperty("feedback")]
		public string GeneralFeedback { get; set; }

		/// <summary>
		/// Feedback shown when the answer is considered correct
		/// </summary>
		[JsonProperty("feedback_correct")]
		public string PositiveFeedback { get; set; }

		/// <summary>
		/// Feedback shown when the answer is considered incorrect
		/// </summary>
		[JsonProperty("feedback_incorrect")]
		public string NegativeFeedback { get; set; }

		/// <summary>
		/// Hint shown when the student cannot determine the answer
		/// </summary>
		[JsonProperty("hint")]
		public string Hint { get; set; }

		/// <summary>
		/// The initial answer the student will be provided with at the start of the exam
		/// </summary>
		[JsonProperty("initial_interactions")]
		public TInteraction[] InitialInteractions { get; set; }

		/// <summary>
		/// The solutions to the question
		/// </summary>
		[JsonProperty("interactions")]
		public TInteraction[] SolutionInteractions { get; set; }

		/// <summary>
		/// Type of the scoring:
		/// Standard: Score is calculated function of the model based on the given score for each interaction
		/// Recalculated: Percentage based
		/// MinMax: Score is considered correct or incorrect. Depending on the correctness the score of the MinimumScore or MaximumScore is returned
		/// </summary>
		[JsonProperty("scoring_type")]
		public ScoringType ScoringType { get; set; }

		/// <summary>
		/// Score that needs to overwrite the calculated maximum score.
		/// It will only be benificial to use this when it is larger than the calculated maximum score.
		/// It is clamped down by the UnansweredScore
		/// <para>
		/// Will only be used when ScoringType is not standard
		/// </para>
		/// </summary>
		[JsonProperty("overridden_maximum_score")]
		public float? OverriddenMaximumScore { get; set; }

		/// <summary>
		/// Score that needs to overwrite the calculated minimum score.
		/// It will only be benificial to use this when it is lower than the calculated maximum score.
		/// It is clamped up by the UnansweredScore
		/// <para>
		/// Will only be used when ScoringType is not standard
		/// </para>
		/// </summary>
		[JsonProperty("overridden_minimum_score")]
		public float? OverriddenMinimumScore { get; set; }

		/// <summary>
		/// Number of assets the student is allowed to upload
		/// </summary>
		[JsonProperty("maximum_allowed_student_uploads")]
		public uint MaximumAllowedStudentUploads { get; set; }

		/// <summary>
		/// The default score when an interaction is marked as correct.
		/// Prefered over DefaultInteractionScore
		/// </summary>
		[JsonProperty("default_interaction_correct_score")]
		public float DefaultInteractionCorrectScore { get; set; } = 1f;

		/// <summary>
		/// The default score when an interaction is marked as incorrect
		/// </summary>
		[JsonProperty("default_interaction_wrong_score")]
		public float DefaultInteractionWrongScore { get; set; }

		/// <summary>
		/// An incorrect interaction is only give the DefaultInteractionWrongScore when there is no other interaction selected
		/// <para>
		/// This does not work for questions where there only is an interaction when it is correct or when it is positive.
		/// </para>
		/// </summary>
		[JsonProperty("automatic_guess_correction")]
		public bool AutomaticGuessCorrection { get; set; }

		/// <summary>
		/// Score given when no interaction is given.
		/// If above 0, MaximumScore will also be above 0.
		/// If below 0, MinimumScore will also be below 0.
		/// </summary>
		[JsonProperty("unanswered_score")]
		public float UnansweredScore { get; set; }

		/// <summary>
		/// Feedback and interaction arrays start empty instead of null, so evaluation and answered
		/// checks can enumerate them on a new question.
		/// </summary>
		public Question() : base()
		{
			GeneralFeedback = string.Empty;
			PositiveFeedback = string.Empty;
			NegativeFeedback = string.Empty;
			SolutionInteractions = Array.Empty<TInteraction>();
			InitialInteractions = Array.Empty<TInteraction>();
		}

		/// <summary>
		/// Calculates the maximum score possible for the question.
		/// This is the sum of all interactions score where the interaction is marked as correct.
		/// Can be overruled by the OverriddenMaximumScore and the ScoringType
		/// </summary>
		public float MaximumScore => ScoringType switch
		{
			ScoringType.Standard when OverriddenMaximumScore == null => CalculatedMaximumScore,
			ScoringType.MinMax => Math.Max(OverriddenMaximumScore ?? 1, UnansweredScore),
			_ => OverriddenMaximumScore ?? 1f
		};

		/// <summary>
		/// Calculates the minimum score possible for the question.
		/// This is actually only the negative score since a sum would not work.
		/// </summary>
		public float MinimumScore => ScoringType switch
		{
			ScoringType.Standard when OverriddenMinimumScore == null => CalculatedMinimumScore,
			ScoringType.MinMax => Math.Min(OverriddenMinimumScore ?? 0, UnansweredScore),
			_ => OverriddenMinimumScore ?? 0,
		};

		/// <summary>
		/// Calculated minimum score when all negative interactions are selected
		/// </summary>
		public abstract float CalculatedMinimumScore { get; }
		/// <summary>
		/// Calculated maximum score when all positive interactions are selected
		/// </summary>
		public abstract float CalculatedMaximumScore { get; }

		/// <summary>
		/// Evaluates the current answer of the student and validates if it is correct.
		/// </summary>
		/// <param name="answer">Answer provided by the student.</param>
		/// <returns>Evaluation object. It contains all the evaluated parts</returns>
		public virtual Evaluation<TInteraction> Evaluate(IAnswer<TInteraction> answer)
		{
			TInteraction[] interactions = answer.Interactions;

			// Answered state is read from the raw interactions before null is replaced, so a null
			// answer is judged as given.
			bool isAnswered = IsAnswered(interactions);

			if (interactions is null)
				interactions = new TInteraction[0];

			float score = 0;
			float maxScore = MaximumScore;

			// An empty answer starts as incorrect; otherwise one wrong interaction makes the whole
			// answer incorrect.
			bool correct = interactions.Length > 0; 	// When no interactions are given, the evaluations will assume the answer is correct.
														// Since we already need to take consideration of an unanswered question,
														// the scoring is malways marked as incorrect when no options are selected

			//Used to mark which interaction has been correctly matched
			List<TInteraction> usedInteractionSolutions = new List<TInteraction>();

			var solutionInteractions = SolutionInteractions;

			// A null evaluation skips the interaction, leaving its Correct and Score flags as
			// received and adding nothing to the total.
			for (var index = 0; index < interactions.Length; index++)
			{
				var interaction = interactions[index];
				var evaluation = EvaluateInteraction(interaction, solutionInteractions, usedInteractionSolutions);

				if (evaluation == null)
					continue;

				interaction.Correct = evaluation.Correct;
				interaction.Score = evaluation.Score;
				// Each score is added times 100 and the total divided by 100 afterwards, e.g. 0.5
				// + 0.25 is summed as 50 + 25 = 75, then 0.75.
				score += 100 * evaluation.Score;
				correct = correct && evaluation.Correct;
			}

			score /= 100f;

			score = UpdateScore(score, isAnswered, correct);

			var eval = new Evaluation<TInteraction>(score, correct, isAnswered, maxScore, default)
			{
				Interactions = interactions
			};
			eval.UpdateFromAnswer(answer);
			return eval;
		}

		/// <summary>
		/// Evaluates the interaction that the student did provide
		/// </summary>
		/// <param name="interaction">Given interaction of the student</param>
		/// <param name="solutions">All possible interaction with fill solution interaction</param>
		/// <param name="usedSolutions">Every interaction that has been previously checked</param>
		/// <returns></returns>
		public virtual InteractionEvaluation EvaluateInteraction(TInteraction interaction, TInteraction[] solutions, List<TInteraction> usedSolutions)
		{
			// The highest-scoring unused matching solution is chosen first, and usedSolutions
			// ensures each solution is matched at most once, so duplicate student interactions
			// cannot collect the same score twice.
			var sameInteractions = solutions.OrderByDescending(x => x.Score).Where(x => interaction.AnswerEquals(x, this) && !usedSolutions.Contains(x));

			bool correct = false;
			float score = 0;
			TInteraction solution = default;
			if (sameInteractions.Any())
			{
				solution = sameInteractions.First();
				usedSolutions.Add(solution);
				correct = solution.Correct;
				score = solution.Score;
				// Feedback is appended with a newline instead of replacing any earlier text on the
				// interaction.
				if (!string.IsNullOrEmpty(solution.Feedback))
					interaction.Feedback += solution.Feedback + "\n";
			}

			return new(score, correct, solution);
		}

		/// <summary>
		/// Standard returns the summed score unchanged; MinMax ranks correct over unanswered over
		/// answered-wrong; any other scoring type throws.
		/// </summary>
		public float UpdateScore(float score, bool isAnswered, bool correct)
		{
			switch (ScoringType)
			{
				case ScoringType.Standard:
					return score;
				case ScoringType.MinMax:
					if (correct)
						score = OverriddenMaximumScore.HasValue ? OverriddenMaximumScore.Value : 1;
					else if (!isAnswered)
						score = UnansweredScore;
					else
						score = OverriddenMinimumScore.HasValue ? OverriddenMinimumScore.Value : 0;

					return score;
				case ScoringType.Recalculated:
					score = RecalculateScore(score);
					return score;
				default:
					throw new Exception("Unknown scoring type");
			}
		}

		public bool IsAnswered(TInteraction[] answerInteractions)
		{
			// With initial interactions set, the answer counts as answered only when it differs
			// from them; otherwise any interaction other than an asset, or an uploaded asset,
			// makes it answered.
			if (InitialInteractions != null && InitialInteractions.Length > 0 && answerInteractions != null)
			{
				return !Interaction.Equals(InitialInteractions, answerInteractions);
			}

			return HasUploadedAsset(answerInteractions) || answerInteractions?.Any(x => !(x is AssetInteraction)) == true;
		}

		/// <summary>
		/// Overridable method for every Question type that lets them handle some extra scoring steps
		/// </summary>
		public virtual void SimplifyScoring()
		{
			return;
		}

		public List<IComponent> GetInteractionComponentParent()
		{
			return FindInteractionComponentInList(this.Content.Rows);
		}

		public Answer<TInteraction> GetAnswer(Interaction[] interactions, double? overriddenScore)
		{
			List<TInteraction> newInteractions = new();

			foreach (var interaction in interactions)
			{
				newInteractions.Add(interaction as TInteraction);
			}

			return new Answer<TInteraction>
			{
				Interactions = newInteractions.ToArray(),
				OverriddenScore = overriddenScore
			};
		}

		/// <summary>
		/// A question with asset interactions is considered as answered when an asset is uploaded.
		/// </summary>
		/// <param name="interactions"></param>
		/// <returns></returns>
		private bool HasUploadedAsset(TInteraction[] interactions)
		{
			if (interactions == null || interactions.Length == 0)
				return false;

			// An asset id that is empty, "0" or "-1" does not count as an uploaded asset.
			return interactions.Any(x => x is AssetInteraction && (x as AssetInteraction).Asset != null && !string.IsNullOrEmpty((x as AssetInteraction).Asset.Id) && (x as AssetInteraction).Asset.Id != "0" && (x as AssetInteraction).Asset.Id != "-1");
		}

		private float RecalculateScore(float score)
		{
			float newscore = 0.0f;

			// Positive scores are scaled against the calculated maximum, others against the
			// calculated minimum (to -1 without an overridden minimum), rounded to two decimals;
			// e.g. 3 of a maximum of 4 with override 2 gives 1.5. A zero divisor gives 0.
			if (score != 0.0f)
			{
				if (score > 0 && CalculatedMaximumScore != 0)
					newscore = (float)Math.Round(score / CalculatedMaximumScore * (OverriddenMaximumScore ?? 1f) * 100.0f) / 100.0f;
				else if (CalculatedMinimumScore != 0)
					newscore = (float)Math.Round(score / this.CalculatedMinimumScore * (OverriddenMinimumScore ?? -1) * 100.0f) / 100.0f;
			}

			return newscore;
		}

		/// <summary>
		/// Find the level of the question items
		/// </summary>
		/// <param name="list">the content part of the list</param>
		/// <returns>List of IComponent</returns>
		private List<IComponent> FindInteractionComponentInList(List<IComponent> list)
		{
			List<IComponent> returnValue = null;

			// Returns the first list, searched depth first, that directly holds an interaction
			// component, or null when none does.
			if (list.Exists(x => x.Type == ComponentType.InteractionComponent))
			{
				returnValue = list;
			}
			else
			{
				foreach (IComponent item in list)
				{
					if (item.Type == ComponentType.Column)
					{
						returnValue = FindInteractionComponentInList(((ContentCol)item).Rows);
					}
					else if (item.Type == ComponentType.Row)
					{
						returnValue = FindInteractionComponentInList(((ContentRow)item).Columns);
					}

					if (returnValue != null)
					{
						return returnValue;
					}
				}
			}

			return returnValue;
		}
	}
}
