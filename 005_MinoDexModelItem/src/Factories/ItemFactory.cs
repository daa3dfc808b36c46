/*
 * Builds new, pre-filled quiz items for an editor from an item type. CreateItem picks a builder
 * for the type, and each builder sets scoring defaults and placeholder elements such as empty
 * choices, columns, rows or segments. Each builder then calls AddInitialContent to attach the
 * content rows. CreateItem finally stamps the requested type and the font size on the result. The
 * multiple-response and poll builders start from a copy of the multiple-choice builder and change
 * only a few fields.
 */
using System;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.ItemContent;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Factories;

public static class ItemFactory
{
  /// <summary>
  /// Every type that CreateItem accepts appears here, so AddInitialContent gives each of them a
  /// leading empty text row; a new type must be added both here and to the switch.
  /// </summary>
  private static readonly ItemType[] _typesWithInitialContentRow =
  {
    ItemType.ContentItem,
    ItemType.MultipleChoice,
    ItemType.MultipleResponse,
    ItemType.PollQuestion,
    ItemType.FillGaps,
    ItemType.DragDropInText,
    ItemType.DragDropInColumns,
    ItemType.DropdownInText,
    ItemType.Matrix,
    ItemType.ArrangeVertical,
    ItemType.Matching,
    ItemType.OpenQuestion,
    ItemType.ClickOnBackground,
    ItemType.TranslateSegmentsQuestion,
    ItemType.Recording,
    ItemType.AudioRecordPlayback,
    ItemType.ReviseText,
    ItemType.BalanceFillGaps,
    ItemType.BalanceDragDrop,
    ItemType.BalanceDropdown,
    ItemType.BalanceMultipleChoice,
    ItemType.BalanceOpenQuestion,
    ItemType.Canvas,
    ItemType.JournalEntry, 
    ItemType.UploadFileQuestion, 
    ItemType.VerbConjugation,
    ItemType.MathGaps
  };
  
  /// <summary>
  /// The result is returned as object, so callers must cast it to the concrete question class;
  /// fontSize defaults to 14 when not given.
  /// </summary>
  public static object CreateItem(ItemType type, int fontSize = 14)
  {
    Items.Item item;

    switch (type)
    {
      // A plain content item gets no scoring defaults; AddInitialContent gives it a single text
      // row and, unlike every other type, no interaction row.
      case ItemType.ContentItem:
        item = AddInitialContent(new Items.Item(), type);
        break;
      case ItemType.MultipleChoice:
        item = CreateMultipleChoiceQuestion();
        break;
      case ItemType.MultipleResponse:
        item = CreateMultipleResponseQuestion();
        break;
      case ItemType.PollQuestion:
        item = CreatePollQuestion();
        break;
      case ItemType.FillGaps:
        item = CreateFillGapsQuestion();
        break;
      case ItemType.DragDropInText:
        item = CreateDragAndDropInTextQuestion();
        break;
      case ItemType.DragDropInColumns:
        item = CreateDragAndDropInColumnsQuestion();
        break;
      case ItemType.DropdownInText:
        item = CreateDropdownInTextQuestion();
        break;
      case ItemType.Matrix:
        item = CreateMatrixQuestion();
        break;
      case ItemType.ArrangeVertical:
      // Arrange-vertical and matching share one builder; the flag adds a second column of drags
      // for matching.
      case ItemType.Matching:
        item = CreateOrderVerticallyQuestion(type == ItemType.Matching);
        break;
      case ItemType.OpenQuestion:
        item = CreateOpenQuestion();
        break;
      case ItemType.ClickOnBackground:
        item = CreateClickOnBackgroundQuestion();
        break;
      case ItemType.TranslateSegmentsQuestion:
        // Only the content rows are set here, so any other defaults come from the class itself.
        item = AddInitialContent(new TranslateSegmentsQuestion(), type);
        break;
      case ItemType.Recording:
      case ItemType.AudioRecordPlayback:
        item = CreateRecordingQuestion(type);
        break;
      case ItemType.ReviseText:
        item = CreateReviseTextQuestion();
        break;
      case ItemType.BalanceFillGaps:
      case ItemType.BalanceDragDrop:
      case ItemType.BalanceDropdown:
      case ItemType.BalanceMultipleChoice:
      // All five balance variants use one builder, which keeps the requested variant in the item's
      // Type.
      case ItemType.BalanceOpenQuestion:
       item = CreateBalanceQuestion(type);
       break;
      case ItemType.Canvas:
        item = CreateCanvasQuestion();
        break;
      case ItemType.JournalEntry:
        item = CreateJournalQuestion();
        break;
      case ItemType.UploadFileQuestion:
        item = CreateUploadFileQuestion();
        break;
      case ItemType.VerbConjugation:
        item = CreateVerbConjugationQuestion();
        break;
      case ItemType.MathGaps:
        item = CreateMathQuestion();
        break;
      default:
        // Any value outside the cases above fails at once, instead of returning an item with no
        // content.
        throw new Exception("Itemtype is not known, add the item in the factory");
    }

    // Set after the builder so the returned Type always equals the requested type, even where the
    // builder used another type for AddInitialContent (multiple response and poll were built as
    // MultipleChoice).
    item.Type = type;
    item.FontSize = fontSize;

    return item;
  }

  /// <summary>
  /// Like most builders, scoring is MinMax with the maximum forced to 1 and the minimum to 0.
  /// </summary>
  private static Items.Item CreateDropdownInTextQuestion()
  {
    return AddInitialContent(new DropdownInTextQuestion
      {
        ScoringType = ScoringType.MinMax,
        OverriddenMaximumScore = 1,
        OverriddenMinimumScore = 0
      }, ItemType.DropdownInText);
  }

  /// <summary>
  /// Two empty text choices, with ids 0 and 1, are linked to the interactions below through
  /// ChoiceId.
  /// </summary>
  private static MultipleChoiceQuestion CreateMultipleChoiceQuestion()
  {
    var question = new MultipleChoiceQuestion
    {
      AllowMultiple = false,
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0
    };

    question.Choices = new[]
    {
      new Choice
      {
        Id = 0,
        Value = "",
        Type = ElementType.Text
      },
      new Choice
      {
        Id = 1,
        Value = "",
        Type = ElementType.Text
      }
    };

    // One unselected starting interaction per choice; its Id matches the choice id.
    question.InitialInteractions = new[]
    {
      new ChoiceInteraction
      {
        ChoiceId = 0,
        Correct = false,
        Selected = false,
        Id = 0
      },
      new ChoiceInteraction
      {
        ChoiceId = 1,
        Correct = false,
        Selected = false,
        Id = 1
      }
    };

    // Each choice appears twice, once selected and once not, with ids 0 to 3. Only selecting
    // choice 0 scores 1, so a new item treats choice 0 as the single right answer.
    question.SolutionInteractions = new[]
    {
      new ChoiceInteraction
      {
        ChoiceId = 0,
        Correct = true,
        Selected = true,
        Id = 0,
        Score = 1
      },
      new ChoiceInteraction
      {
        ChoiceId = 0,
        Correct = false,
        Selected = false,
        Id = 1,
        Score = 0
      },
      new ChoiceInteraction
      {
        ChoiceId = 1,
        Correct = true,
        Selected = false,
        Id = 2,
        Score = 0
      },
      new ChoiceInteraction
      {
        ChoiceId = 1,
        Correct = false,
        Selected = true,
        Id = 3,
        Score = 0
      },
    };

    // The content is attached here, so the multiple-response and poll builders that reuse this
    // method inherit rows made with the MultipleChoice type.
    return AddInitialContent(question, ItemType.MultipleChoice);
  }

  /// <summary>
  /// Reuses the multiple-choice setup and only allows several selections and changes the scores.
  /// </summary>
  private static MultipleChoiceQuestion CreateMultipleResponseQuestion()
  {
    var question = CreateMultipleChoiceQuestion();
    question.AllowMultiple = true;
    // Score follows Correct. For the four solution entries this gives 1, 0, 1, 0: selecting choice
    // 0 and leaving choice 1 unselected each earn a point.
    foreach (var interaction in question.SolutionInteractions)
    {
      interaction.Score = interaction.Correct ? 1 : 0;
    }

    return question;
  }

  /// <summary>
  /// Same as multiple choice, with Poll switched on; the solution scores are left unchanged.
  /// </summary>
  private static MultipleChoiceQuestion CreatePollQuestion()
  {
    var question = CreateMultipleChoiceQuestion();
    question.Poll = true;

    return question;
  }

  /// <summary>
  /// Only the scoring defaults are set; no gaps are created here.
  /// </summary>
  private static FillGapsQuestion CreateFillGapsQuestion()
  {
    return AddInitialContent(new FillGapsQuestion
      {
        ScoringType = ScoringType.MinMax,
        OverriddenMaximumScore = 1,
        OverriddenMinimumScore = 0
      }, ItemType.FillGaps);
  }

  private static DragAndDropInTextQuestion CreateDragAndDropInTextQuestion()
  {
    return AddInitialContent(new DragAndDropInTextQuestion
      {
        ScoringType = ScoringType.MinMax,
        OverriddenMaximumScore = 1,
        OverriddenMinimumScore = 0
      }, ItemType.DragDropInText);
  }

  /// <summary>
  /// Starts with no drags at all, only two empty columns.
  /// </summary>
  private static DragAndDropInColumnsQuestion CreateDragAndDropInColumnsQuestion()
  {
    var question = new DragAndDropInColumnsQuestion
    {
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      Drags = new Drag[0],
      ColumnsFillSpace = false, // default false, so first column default is fixed
      ColumnFixedWidth = 250, // show like this when switching off fill space
    };

    // The columns are stored in Gaps, with ids 0 and 1 and empty hint and feedback texts.
    question.Gaps = new[]
    {
      new Column
      {
        Header = new ContentElement
        {
          Type = ElementType.Text,
          Value = ""
        },
        Id = 0,
        Hint = "",
        Feedback = ""
      },
      new Column
      {
        Header = new ContentElement
        {
          Type = ElementType.Text,
          Value = ""
        },
        Id = 1,
        Hint = "",
        Feedback = ""
      }
    };
    return AddInitialContent(question, ItemType.DragDropInColumns);
  }

  /// <summary>
  /// Builds a 2 by 2 grid with empty row and column headers.
  /// </summary>
  private static MatrixQuestion CreateMatrixQuestion()
  {
    var question = new MatrixQuestion()
    {
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      SelectedBorderStyle = BorderStyle.Solid,
      HasAlternatingRowBackgrounds = true
    };

    question.Rows = new[]
    {
      new MatrixRow
      {
        Id = 0,
        Header = new ContentElement
        {
          Type = ElementType.Text,
          Value = ""
        }
      },
      new MatrixRow
      {
        Id = 1,
        Header = new ContentElement
        {
          Type = ElementType.Text,
          Value = ""
        }
      }
    };

    question.Columns = new[]
    {
      new MatrixColumn
      {
        Id = 0,
        Header = new ContentElement
        {
          Type = ElementType.Text,
          Value = ""
        }
      },
      new MatrixColumn
      {
        Id = 1,
        Header = new ContentElement
        {
          Type = ElementType.Text,
          Value = ""
        }
      }
    };

    // The single starting interaction lists all four cells (column, row), each marked not correct.
    question.InitialInteractions = new[]
    {
      new MatrixInteraction
      {
        ChoiceInteractions = new[]
        {
          new MatrixChoiceInteraction
          {
            ColumnId = 0,
            RowId = 0,
            Correct = false
          },
          new MatrixChoiceInteraction
          {
            ColumnId = 0,
            RowId = 1,
            Correct = false
          },

          new MatrixChoiceInteraction
          {
            ColumnId = 1,
            RowId = 0,
            Correct = false
          },
          new MatrixChoiceInteraction
          {
            ColumnId = 1,
            RowId = 1,
            Correct = false
          }
        }
      }
    };

    // Each of the four cells appears twice: first with Correct true and unselected, then with
    // Correct false and selected, which makes eight entries in all.
    question.SolutionInteractions = new[]
    {
      new MatrixInteraction
      {
        ChoiceInteractions = new[]
        {
          new MatrixChoiceInteraction
          {
            ColumnId = 0,
            RowId = 0,
            Correct = true,
            Selected = false
          },

          new MatrixChoiceInteraction
          {
            ColumnId = 0,
            RowId = 1,
            Correct = true,
            Selected = false
          },

          new MatrixChoiceInteraction
          {
            ColumnId = 1,
            RowId = 0,
            Correct = true,
            Selected = false
          },

          new MatrixChoiceInteraction
          {
            ColumnId = 1,
            RowId = 1,
            Correct = true,
            Selected = false
          },

          new MatrixChoiceInteraction
          {
            ColumnId = 0,
            RowId = 0,
            Correct = false,
            Selected = true
          },

          new MatrixChoiceInteraction
          {
            ColumnId = 0,
            RowId = 1,
            Correct = false,
            Selected = true
          },

          new MatrixChoiceInteraction
          {
            ColumnId = 1,
            RowId = 0,
            Correct = false,
            Selected = true
          },

          new MatrixChoiceInteraction
          {
            ColumnId = 1,
            RowId = 1,
            Correct = false,
            Selected = true
          }
        }
      }
    };

    // Set after the interactions are built, so at most one cell per row is expected to be chosen.
    question.OneAnswerPerRow = true;
    return AddInitialContent(question, ItemType.Matrix);
  }

  /// <summary>
  /// With firstColumnFixed false, this builds one column holding drags 0 and 1. With it true
  /// (matching), it adds a second column holding drags 2 and 3 and extends both interaction lists
  /// to match.
  /// </summary>
  private static OrderVerticallyQuestion CreateOrderVerticallyQuestion(bool firstColumnFixed = false)
  {
    var drags = new[]
    {
      new Drag
      {
        Id = 0,
        Type = ElementType.Text,
        Value = ""
      },
      new Drag
      {
        Id = 1,
        Type = ElementType.Text,
        Value = ""
      }
    };

    var sortables = new[]
    {
      new Sortable
      {
        Header = new ContentElement
        {
          Type = ElementType.Text,
          Value = ""
        },
        Id = 0,
        Drags = drags,
        Hint = "",
        Feedback = ""
      }
    };

    SortableInteraction[] solutionInteractions;
    SortableInteraction[] initialInteractions;

    // The second column is appended through a list because C# arrays cannot grow.
    if (firstColumnFixed)
    {
      // Ids continue from 2 so that drag ids stay unique across both columns.
      var secondColumnDrags = new[]
      {
        new Drag
        {
          Id = 2,
          Type = ElementType.Text,
          Value = ""
        },
        new Drag
        {
          Id = 3,
          Type = ElementType.Text,
          Value = ""
        }
      };

       var list = sortables.ToList();
       list.Add(new Sortable
      {
        Header = new ContentElement
        {
          Type = ElementType.Text,
          Value = ""
        },
        Id = 1,
        Drags = secondColumnDrags,
        Hint = "",
        Feedback = ""
      });
       sortables = list.ToArray();
    }

    // Each solution entry points at a drag by DragId; Order is the drag's position within its
    // column, and getting it right scores 1.
    solutionInteractions = new[]
    {
      new SortableInteraction
      {
        Id = 0,
        DragId = 0,
        Order = 0,
        Correct = true,
        Score = 1
      },
      new SortableInteraction
      {
        Id = 1,
        DragId = 1,
        Order = 1,
        Correct = true,
        Score = 1
      }
    };

    // Starting interactions mirror the solution order but are marked not correct and score 0.
    initialInteractions = new[]
    {
      new SortableInteraction
      {
        Id = 0,
        DragId = 0,
        Order = 0,
        Correct = false,
        Score = 0
      },
      new SortableInteraction
      {
        Id = 1,
        DragId = 1,
        Order = 1,
        Correct = false,
        Score = 0
      }
    };
    
    // The Order values start again at 0 for the second column. Example: drag 2 gets Order 0 and
    // drag 3 gets Order 1, as drags 0 and 1 do in the first column.
    if (firstColumnFixed)
    {
      var list = solutionInteractions.ToList();
      list.Add(new SortableInteraction
      {
        Id = 2,
        DragId = 2,
        Order = 0,
        Correct = true,
        Score = 1
      });
      list.Add(new SortableInteraction
      {
        Id = 3,
        DragId = 3,
        Order = 1,
        Correct = true,
        Score = 1
      });
      solutionInteractions = list.ToArray();
      
       var initialList = initialInteractions.ToList();
       initialList.Add(new SortableInteraction
      {
        Id = 2,
        DragId = 2,
        Order = 0,
        Correct = false,
        Score = 0
      });
       initialList.Add(new SortableInteraction
      {
        Id = 3,
        DragId = 3,
        Order = 1,
        Correct = false,
        Score = 0
      });
       initialInteractions = initialList.ToArray();
    }

    var question = new OrderVerticallyQuestion
    {
      ColumnsFillSpace = false, // default false, so first column default is fixed
      ColumnFixedWidth = 250, // show like this when switching off fill space
      FirstColumnFixed = firstColumnFixed,
      ShowHeaders = true,
      Columns = sortables,
      Shuffle = true,
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      SolutionInteractions = solutionInteractions,
      InitialInteractions = initialInteractions
    };
    // The type is set before AddInitialContent because the next line passes question.Type to it.
    question.Type = firstColumnFixed ? ItemType.Matching : ItemType.ArrangeVertical;

    return AddInitialContent(question, question.Type);
  }

  /// <summary>
  /// Standard scoring is used instead of MinMax. Keyword and negation lists start empty, the input
  /// count limit is 300 and the language is Dutch.
  /// </summary>
  private static OpenQuestion CreateOpenQuestion()
  {
    var question = new OpenQuestion
    {
      ScoringType = ScoringType.Standard,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      LimitType = CountLimitType.None,
      Language= Language.Dutch,
      TextDirection = TextDirection.LeftToRight,
      MaxInputCount = 300,
      UseNegations = false,
      SingleKeywords = new KeywordInteractionSingle[0],
      BonusKeywords = new KeywordInteractionBonus[0],
      AndKeywords = new KeywordInteractionAnd[0],
      Negations = new Negation[0],
      SolutionInteractions = new[]
      {
        new TextInteraction
        {
          Correct = true,
          Score = 0,
          Value = "",
          Id = 0
        }
      },
      InitialInteractions = new[]
      {
        new TextInteraction()
        {
          Correct = false,
          Score = 0,
          Id = 0
        }
      }
    };
    
    // The type passed is whatever question.Type holds at this point; CreateItem sets the final
    // type afterwards.
    return AddInitialContent(question, question.Type);
  }

  /// <summary>
  /// The text to revise, the source text and the model text each start as a single empty segment
  /// with Id 0. The source text is shown, the model text is not, and the error list is empty.
  /// </summary>
  private static ReviseTextQuestion CreateReviseTextQuestion()
  {
    var question = new ReviseTextQuestion()
    {
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      TextDirection = TextDirection.LeftToRight,
      Segments = new[]
      {
        new Segment()
        {
          Id = 0,
          Value = string.Empty
        }
      },
      HasSourceText = true,
      SourceTextDirection = TextDirection.LeftToRight,
      SourceSegments = new[]
      {
        new Segment()
        {
          Id = 0,
          Value = string.Empty
        }
      },
      HasModelText = false,
      ModelSegments = new[]
      {
        new Segment()
        {
          Id = 0,
          Value = string.Empty
        }
      },
      Errors = new Error[0],
      HasCharacterSelection = false
    };
    
    return AddInitialContent(question, question.Type);
  }
  
  /// <summary>
  /// The click limit is preset to 1 but has no effect while LimitClicks is false.
  /// </summary>
  private static ClickOnBackgroundQuestion CreateClickOnBackgroundQuestion()
  {
    var question = new ClickOnBackgroundQuestion
    {
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      IsBackgroundScaled = false,
      LimitClicks = false,
      ClicksLimit = 1,
    };
    
    return AddInitialContent(question, question.Type);
  }

  /// <summary>
  /// One class serves both the recording and the audio playback types; the requested type is stored
  /// before AddInitialContent reads it back.
  /// </summary>
  private static RecordingQuestion CreateRecordingQuestion(ItemType type)
  {
    var recordingQuestion = new RecordingQuestion
    {
      ScoringType = ScoringType.Standard,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      Type = type
    };

    return AddInitialContent(recordingQuestion, recordingQuestion.Type);
  }

  /// <summary>
  /// DefaultColor is read from the same Colors instance that is assigned to the question, so the
  /// default is one of the question's own colors.
  /// </summary>
  private static CanvasQuestion CreateCanvasQuestion()
  {
    var colors = new Colors();
    var question = new CanvasQuestion
    {
      ScoringType = ScoringType.Standard,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      Colors = colors,
      DefaultColor = colors.Blue,
      AllowColorChange = false
    };

    return AddInitialContent(question, question.Type);
  }

  /// <summary>
  /// Gap numbers are shown, and only gaps that have a value are scored.
  /// </summary>
  private static BalanceQuestion CreateBalanceQuestion(ItemType type)
  {
    return AddInitialContent(new BalanceQuestion
    {
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      ShowGapNumbers = true,
      OnlyScoreGapsWithValue = true,
      Type = type,
    }, type);
  }
  
  /// <summary>
  /// Starts with no journal entries and with NoAccountRanges set.
  /// </summary>
  private static JournalQuestion CreateJournalQuestion()
  {
    var question = new JournalQuestion
    {
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      NoAccountRanges = true,
      Entries = Array.Empty<Entry>()
    };
    return AddInitialContent(question, question.Type);
  }

  /// <summary>
  /// Starting and solution interactions are identical but separate objects, each with no assets and
  /// a score of 0.
  /// </summary>
  private static UploadFileQuestion CreateUploadFileQuestion()
  {
    var question = new UploadFileQuestion
    {
      ScoringType = ScoringType.Standard,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      InitialInteractions = new[]
      {
        new AssetsInteraction
        {
          Id = 0,
          Correct = false,
          Feedback = "",
          Guid = Guid.Empty,
          Score = 0,
          Assets = new Asset[0]
        }
      },
      SolutionInteractions = new[]
      {
        new AssetsInteraction
        {
          Id = 0,
          Correct = false,
          Feedback = "",
          Guid = Guid.Empty,
          Score = 0,
          Assets = new Asset[0]
        }
      }
    };
    
    return AddInitialContent(question, question.Type);
  }

  /// <summary>
  /// The language defaults to French, unlike the open question, which defaults to Dutch.
  /// </summary>
  private static VerbConjugationQuestion CreateVerbConjugationQuestion()
  {
    return AddInitialContent(new VerbConjugationQuestion
    {
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
      Language = Language.French
    }, ItemType.VerbConjugation);
  }

  private static MathQuestion CreateMathQuestion()
  {
    return AddInitialContent(new MathQuestion
    {
      
      ScoringType = ScoringType.MinMax,
      OverriddenMaximumScore = 1,
      OverriddenMinimumScore = 0,
    }, ItemType.MathGaps);
  }

  /// <summary>
  /// Replaces any existing content with a new ItemContent object. Listed types first get an empty
  /// text row, then every type except ContentItem gets an interaction row. Example: MultipleChoice
  /// gives rows [TextComponent, InteractionComponent], while ContentItem gives only
  /// [TextComponent].
  /// </summary>
  private static T AddInitialContent<T>(T item, ItemType type) where T : Items.Item
  {
    item.Content = new ItemContent.ItemContent();
    // A type that is not in the list gets no text row, so its content holds only the interaction
    // row.
    if (_typesWithInitialContentRow.Contains(type))
    {
      item.Content.Rows.Add(new TextComponent{Html = ""});
    }

    // The interaction row is added after the text row, so the text row sits above it.
    if (type != ItemType.ContentItem)
    {
      item.Content.Rows.Add(new InteractionComponent());
    }

    return item;
  }
}
