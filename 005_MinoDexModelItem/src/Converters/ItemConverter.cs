/*
 * Builds a plain content item from any item, and supplies the shared base copy that other
 * conversions can start from. ConvertItemBase copies attachments, content, font size, name, poll
 * and source onto a new target instance by reference, so the target and the source share one
 * Content tree. ConvertToContentItem then strips an interaction component out of that tree. If no
 * text component remains anywhere in the tree, it adds an empty one.
 */
using System;
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Factories;
using MinoDex.Model.Item.ItemContent;

namespace MinoDex.Model.Item.Converters
{
    public class ItemConverter : IItemConverter
    {
        public Items.Item ConvertToContentItem(Items.Item item)
        {
            var targetItem = ConvertItemBase<Items.Item>(item, ItemType.ContentItem);
            targetItem.Type = ItemType.ContentItem;
            // Content is shared with the source, so this removal also changes the source item's
            // content.
            removeInteractionBlockFromComponents(targetItem.Content.Rows);
            if (!hasComponentType(targetItem.Content.Rows, ComponentType.TextComponent)) {
                targetItem.Content.Rows.Add(new TextComponent());
            }
            return targetItem;
        }

        /// <summary>
        /// When useDefaultInteractions is set, the target comes from ItemFactory for the target
        /// type; otherwise a bare instance is created with new.
        /// </summary>
        protected TTarget ConvertItemBase<TTarget>(Items.Item item, ItemType targetType,
                                              bool useDefaultInteractions = false) where TTarget : Items.Item, new()
        {
            var targetItem = useDefaultInteractions
                                 ? ItemFactory.CreateItem(targetType) as TTarget
                                 : new TTarget();
            targetItem.AttachedFiles = item.AttachedFiles;
            targetItem.AttachedLinks = item.AttachedLinks;
            targetItem.AttachedText = item.AttachedText;
            targetItem.Content = item.Content;
            targetItem.FontSize = item.FontSize;
            targetItem.Name = item.Name;
            targetItem.Poll = item.Poll;
            targetItem.Source = item.Source;
            // The check searches nested rows and columns as well as the top level. Here
            // item.Content and targetItem.Content are the same object, so the interaction
            // component added to the source's rows appears in the target too.
            if (targetItem.Type != ItemType.ContentItem && !hasComponentType(targetItem.Content.Rows, ComponentType.InteractionComponent))
                item.Content.Rows.Add(new InteractionComponent
                {

                });
            return targetItem;
        }

        /// <summary>
        /// Searches depth first, following columns through their rows and rows through their
        /// columns. Each list loses at most one interaction component per call. The return right
        /// after Remove stops that list's foreach before it enumerates the changed list, and a
        /// parent list keeps looping after a child call returns.
        /// </summary>
        private void removeInteractionBlockFromComponents(List<IComponent> components)
        {
            foreach (IComponent component in components)
            {
                if (component.IsLayoutComponent())
                {
                    if (component.Type == ComponentType.Column) {
                        removeInteractionBlockFromComponents((component as ContentCol).Rows);
                    }
                    if (component.Type == ComponentType.Row) {
                        removeInteractionBlockFromComponents((component as ContentRow).Columns);
                    }
                }
                else if (component.IsContentComponent() && component.Type == ComponentType.InteractionComponent) {
                    components.Remove(component);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns true as soon as a content component of the given type is found at any depth.
        /// Layout components are only searched through and are never compared with the type.
        /// </summary>
        private bool hasComponentType(List<IComponent> components, ComponentType type) {
            foreach (IComponent component in components) {
                if (component.IsLayoutComponent()) {
                    //check if column contains componenttype
                    if (component.Type == ComponentType.Column) {
                        if (hasComponentType((component as ContentCol).Rows, type)) {
                            return true;
                        }
                    }
                    if (component.Type == ComponentType.Row) {
                        if (hasComponentType((component as ContentRow).Columns, type)) {
                            return true;
                        }
                    }
                }
                else if (component.IsContentComponent()) {
                    if (component.Type == type) {
                        return true;
                    }
                }
            }
            return false;
        }


    }
}
