/*
 * Subscribes a handler to the CurrentStateChanging event of a named visual state group found by
 * walking down the visual tree. HookEvent finds a T along the first-child chain, takes that
 * element's first child and looks the group up there. If any step finds nothing, no handler is
 * attached.
 */
namespace FIES.Client.WPF
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Media;

    public class VisualStateHelper
    {
        public static void HookEvent<T>(DependencyObject onElement, string inVisualStateGroup, EventHandler<VisualStateChangedEventArgs> setHandler)
            where T : DependencyObject
        {
            // The search tests onElement itself first, so an onElement of type T becomes the
            // template root.
            T templateRoot = FindSimpleVisualChild<T>(onElement);
            if (templateRoot != null)
            {
                // The groups are read from the root's first child, not from the root itself. A
                // root with no children gives null, which FindVisualState turns into null.
                FrameworkElement element = VisualTreeHelper.GetChildrenCount(templateRoot) > 0 ? VisualTreeHelper.GetChild(templateRoot, 0) as FrameworkElement : null;
                if (onElement != null)
                {
                    VisualStateGroup group = FindVisualState(element, inVisualStateGroup);

                    if (group != null)
                    {
                        group.CurrentStateChanging += setHandler;
                    }
                }
            }
        }

        private static VisualStateGroup FindVisualState(FrameworkElement element, string name)
        {
            if (element == null)
            {
                return null;
            }

            IList groups = VisualStateManager.GetVisualStateGroups(element);
            foreach (VisualStateGroup group in groups)
            {
                if (group.Name == name)
                {
                    return group;
                }
            }

            return null;
        }

        /// <summary>
        /// Only first children are followed, so a T in any later sibling branch is never found; the
        /// result is null when the chain ends without a match.
        /// </summary>
        public static T FindSimpleVisualChild<T>(DependencyObject element) where T : class
        {
            while (element != null)
            {
                if (element is T)
                {
                    return (element as T);
                }

                element = VisualTreeHelper.GetChildrenCount(element) > 0 ? VisualTreeHelper.GetChild(element, 0) : null;
            }

            return default(T);
        }   
    }
}
