/*
 * Defines two notification kinds that derive from Notification. Each constructor sets the
 * inherited Type to its own NotificationType, so callers never have to set it. Item comment
 * notifications hold comment and author ids plus the comment action. Share notifications record
 * the shared entity's id, name and kind, and the user who shared it.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Tree;
using System;

namespace aQ.Domain.Models.Notifications
{
    public class ItemCommentNotification : Notification
    {
        public int CommentId { get; set; }
        public int AuthorId { get; set; }
        public ItemCommentAction CommentAction { get; set; }

        public virtual TreeNodeComment Comment { get; set; }
        public virtual User Author { get; set; }

        /// <summary>
        /// The base constructor runs first and Type is assigned afterwards, so ItemComment replaces
        /// any value the base set.
        /// </summary>
        public ItemCommentNotification() : base()
        {
            Type = NotificationType.ItemComment;
        }
    }

    public class SharedEntityNotification : Notification
    {
        public int SharedEntityId { get; set; }
        public string SharedEntityName { get; set; }
        public int SharedByUserId { get; set; }
        public SharedEntityType EntityType { get; set; }

        public virtual User SharedByUser { get; set; }

        public SharedEntityNotification() : base()
        {
            Type = NotificationType.Share;
        }
    }
}
