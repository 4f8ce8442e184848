// Stand-in for the phone: its screen. Reads what Android would draw for the app (the top dialog, popup,
// modal page or page, and the visible elements on it) as lines of text, and numbers the things a finger
// can use. Runs on the UI thread only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Xamarin.Forms;

namespace Norrotec.StandIn.Device
{
    public enum ItemKind
    {
        Button,
        Tap,
        Link,
        Entry,
        Editor,
        Search,
        Switch,
        CheckBox,
        Radio,
        Picker,
        Date,
        Time,
        Slider,
        Stepper,
        Row,
        Item,
        Tab,
        Toolbar,
        DialogButton,
        Background,
        NativeButton,
    }

    /// <summary>One numbered thing on the screen.</summary>
    public sealed class ScreenItem
    {
        public int Number { get; internal set; }
        public ItemKind Kind { get; internal set; }

        /// <summary>What the user reads on it (caption, placeholder or the label before it).</summary>
        public string Text { get; internal set; }

        public Element Element { get; internal set; }
        public object Item { get; internal set; }
        public int Index { get; internal set; }
        public int GroupIndex { get; internal set; } = -1;
        public Cell Cell { get; internal set; }
        public Span Span { get; internal set; }
        public bool IsEnabled { get; internal set; } = true;
    }

    /// <summary>What the screen showed at one moment.</summary>
    public sealed class ScreenShot
    {
        public string Text { get; internal set; }
        public IReadOnlyList<ScreenItem> Items { get; internal set; }

        /// <summary>The page (or popup page) on top, null when only a dialog could be read.</summary>
        public Page Top { get; internal set; }

        public bool HasDialog { get; internal set; }

        public override string ToString() => Text;
    }

    public sealed class ScreenReader
    {
        // Views made from item templates (CollectionView, CarouselView) are kept per items view, as the
        // platform's recycler would keep them, so state typed into them survives between reads.
        private readonly ConditionalWeakTable<ItemsView, List<KeyValuePair<object, View>>> _itemViews = new ConditionalWeakTable<ItemsView, List<KeyValuePair<object, View>>>();

        private StringBuilder _text;
        private List<ScreenItem> _items;
        private string _lastLabel;

        /// <summary>The native button an app view is drawn as (its platform renderer's control), if any.</summary>
        public Func<View, Android.Widget.Button> NativeButtonOf { get; set; }

        public Android.Widget.Button NativeButton(ScreenItem item) => item.Item as Android.Widget.Button;

        /// <summary>Index into the dialogs' toast list from which toasts are still on the screen.</summary>
        public int ToastMark { get; set; }

        public ScreenShot Read()
        {
            _text = new StringBuilder();
            _items = new List<ScreenItem>();
            _lastLabel = null;

            var dialogs = Acr.UserDialogs.UserDialogs.Instance as Acr.UserDialogs.StandInUserDialogs;
            var shot = new ScreenShot();

            if (dialogs != null)
            {
                if (dialogs.IsLoading)
                {
                    Line(0, "(loading)");
                }
                var dialog = dialogs.Current;
                if (dialog != null)
                {
                    shot.HasDialog = true;
                    Line(0, "dialog" + (string.IsNullOrWhiteSpace(dialog.Title) ? "" : " " + Quote(dialog.Title)));
                    if (!string.IsNullOrWhiteSpace(dialog.Message))
                    {
                        TextLines(1, dialog.Message);
                    }
                    for (int i = 0; i < dialog.Buttons.Count; i++)
                    {
                        Add(1, ItemKind.DialogButton, null, dialog.Buttons[i], "button " + Quote(dialog.Buttons[i]), index: i);
                    }
                }
            }

            var popups = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack;
            var popup = popups.Count > 0 ? popups[popups.Count - 1] : null;
            var page = VisiblePage();
            bool covered = shot.HasDialog;

            if (popup != null)
            {
                shot.Top = popup;
                if (covered)
                {
                    Line(0, "(over popup " + PageName(popup) + ")");
                }
                else
                {
                    Line(0, "popup " + PageName(popup));
                    WalkPage(popup);
                    if (popup.CloseWhenBackgroundIsClicked)
                    {
                        Add(1, ItemKind.Background, popup, "outside", "tap outside the popup");
                    }
                    covered = true;
                }
            }

            if (page != null)
            {
                shot.Top = shot.Top ?? page;
                if (covered)
                {
                    Line(0, "(over " + PageName(page) + ")");
                }
                else
                {
                    Line(0, PageName(page));
                    WalkTabs(page);
                    WalkPage(page);
                    foreach (var toolbarItem in page.ToolbarItems)
                    {
                        Add(1, ItemKind.Toolbar, toolbarItem, toolbarItem.Text, "toolbar " + Quote(toolbarItem.Text), enabled: toolbarItem.IsEnabled);
                    }
                }
            }
            else if (!covered)
            {
                Line(0, "(no page)");
            }

            if (dialogs != null)
            {
                var toasts = dialogs.Toasts;
                lock (toasts)
                {
                    for (int i = Math.Min(ToastMark, toasts.Count); i < toasts.Count; i++)
                    {
                        Line(0, "toast: " + OneLine(toasts[i]));
                    }
                }
            }

            shot.Text = _text.ToString();
            shot.Items = _items;
            return shot;
        }

        #region Layout (what Android's measure / layout pass and the item recyclers do)

        private int _layoutChanges;

        /// <summary>The screen in Xamarin.Forms units (the device's display size), portrait.</summary>
        public static Size ScreenSize
        {
            get
            {
                var size = Xamarin.Forms.Forms.IsInitialized ? Xamarin.Forms.Device.Info?.ScaledScreenSize ?? Size.Zero : Size.Zero;
                return size.Width > 0 && size.Height > 0 ? size : new Size(360, 640);
            }
        }

        /// <summary>
        /// Lays the pages on the screen out at the screen's size, and makes and places the views of the
        /// items views on them; true when anything changed.
        /// </summary>
        public bool LayOut(IEnumerable<Page> pages)
        {
            _layoutChanges = 0;
            var screen = new Rectangle(Point.Zero, ScreenSize);
            foreach (var page in pages)
            {
                // A page whose layout throws is only reported on standard error, and the other
                // pages are still laid out; on Android an exception in the layout pass that nobody
                // catches ends the app.
                try
                {
                    bool enabled = EnablePlatform(page);
                    if (!Place(page, screen) && enabled)
                    {
                        page.ForceLayout();
                    }
                    Realize(page);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("[device] layout of " + page.GetType().Name + " failed: " + e.Message);
                }
            }
            return _layoutChanges > 0;
        }

        private void Realize(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            if (element is Page page && Child(page) is Page shown)
            {
                // Only the page a container shows is drawn.
                Realize(shown);
                return;
            }
            switch (element)
            {
                case CarouselView carouselView:
                    var slides = Items(carouselView.ItemsSource);
                    if (slides.Count > 0)
                    {
                        var slide = ItemView(carouselView, slides, Math.Max(0, Math.Min(carouselView.Position, slides.Count - 1)));
                        if (slide != null)
                        {
                            Show(slide, new Rectangle(0, 0, carouselView.Width, carouselView.Height));
                            Realize(slide);
                        }
                    }
                    return;
                case ItemsView itemsView:
                    var items = Items(itemsView.ItemsSource);
                    // Only a horizontal LinearItemsLayout runs items side by side. A
                    // GridItemsLayout, whatever its Span, is stacked one item per row here,
                    // whereas Android places Span items next to each other in each row.
                    bool horizontal = (itemsView as StructuredItemsView)?.ItemsLayout is LinearItemsLayout linear && linear.Orientation == ItemsLayoutOrientation.Horizontal;
                    double offset = 0;
                    // Every item gets a view and a place, however far it lies past the list's
                    // height. Android's recycler only makes views for the items in or near the
                    // visible area.
                    for (int i = 0; i < items.Count; i++)
                    {
                        // Grouped items views get no item views and no layout here at all, unlike
                        // Android, which lays out group headers and items.
                        if (itemsView is GroupableItemsView groupable && groupable.IsGrouped)
                        {
                            break;
                        }
                        var view = ItemView(itemsView, items, i);
                        if (view == null || !view.IsVisible)
                        {
                            continue;
                        }
                        offset += Stack(view, itemsView.Width, itemsView.Height, offset, horizontal);
                        Realize(view);
                    }
                    return;
                case ListView listView:
                    var cells = (IReadOnlyList<Cell>)((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                    double top = 0;
                    // With IsGroupingEnabled the loop does not run, so the cells of a grouped
                    // ListView are never measured or placed here, unlike on Android.
                    for (int i = 0; i < cells.Count && !listView.IsGroupingEnabled; i++)
                    {
                        if (cells[i] is ViewCell viewCell && viewCell.View != null && viewCell.View.IsVisible)
                        {
                            top += Stack(viewCell.View, listView.Width, listView.Height, top, false);
                            Realize(viewCell.View);
                        }
                    }
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                Realize(child);
            }
        }

        /// <summary>Places an item view after the ones before it (a list); returns the room it took.</summary>
        private double Stack(View view, double width, double height, double offset, bool horizontal)
        {
            if (width <= 0 || height <= 0)
            {
                return 0;
            }
            bool enabled = EnablePlatform(view);
            if (horizontal)
            {
                var size = view.Measure(double.PositiveInfinity, height, MeasureFlags.IncludeMargins).Request;
                Show(view, new Rectangle(offset, 0, size.Width, height), enabled);
                return size.Width;
            }
            var request = view.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request;
            Show(view, new Rectangle(0, offset, width, request.Height), enabled);
            return request.Height;
        }

        /// <summary>An item view as its recycler shows it: given renderers, then placed.</summary>
        private void Show(View view, Rectangle bounds, bool enabled = false)
        {
            enabled |= EnablePlatform(view);
            if (!Place(view, bounds) && enabled && view.Width > 0)
            {
                (view as Layout)?.ForceLayout();
            }
        }

        private bool Place(VisualElement element, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height < 0 || element.Bounds == bounds)
            {
                return false;
            }
            _layoutChanges++;
            element.Layout(bounds);
            return true;
        }

        /// <summary>
        /// Marks the elements as drawn by the platform (what creating their renderers does), without which
        /// Xamarin.Forms does not measure or lay them out; true when any was new.
        /// </summary>
        private bool EnablePlatform(Element element)
        {
            bool changed = false;
            if (element is VisualElement visual && !visual.IsPlatformEnabled)
            {
                visual.IsPlatformEnabled = true;
                _layoutChanges++;
                changed = true;
                if (visual is ScrollView scrollView)
                {
                    scrollView.ScrollToRequested += ScrollTo;
                }
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                changed |= EnablePlatform(child);
            }
            return changed;
        }

        /// <summary>What the ScrollView's renderer does when the app scrolls it: moves there and reports the scroll done.</summary>
        private static void ScrollTo(object sender, ScrollToRequestedEventArgs e)
        {
            // The scroll jumps straight to the target whatever e.ShouldAnimate says, where the
            // Android renderer animates it when asked. The finish is reported at once, inside the
            // same call that asked for the scroll.
            var controller = (IScrollViewController)sender;
            var to = e.Mode == ScrollToMode.Element ? controller.GetScrollPositionForElement((VisualElement)e.Element, e.Position) : new Point(e.ScrollX, e.ScrollY);
            controller.SetScrolledPosition(to.X, to.Y);
            controller.SendScrollFinished();
        }

        #endregion

        /// <summary>A user would wait: the loading dialog shows, or the popup on top is a loading popup.</summary>
        public static bool ShowsLoading()
        {
            if (Acr.UserDialogs.UserDialogs.Instance is Acr.UserDialogs.StandInUserDialogs dialogs && dialogs.IsLoading)
            {
                return true;
            }
            var popups = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack;
            return popups.Count > 0 && popups[popups.Count - 1].GetType().Name.IndexOf("Loading", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>The page Android shows: the top modal page, else the main page, opened down to its current child.</summary>
        public static Page VisiblePage()
        {
            var app = Application.Current;
            var main = app?.MainPage;
            if (main == null)
            {
                return null;
            }
            var modals = main.Navigation.ModalStack;
            var page = modals.Count > 0 ? modals[modals.Count - 1] : main;
            return Innermost(page);
        }

        /// <summary>Every page on the screen from the outermost container down to the page shown.</summary>
        public static List<Page> VisiblePageChain()
        {
            var chain = new List<Page>();
            var app = Application.Current;
            var main = app?.MainPage;
            if (main == null)
            {
                return chain;
            }
            var modals = main.Navigation.ModalStack;
            var page = modals.Count > 0 ? modals[modals.Count - 1] : main;
            while (page != null)
            {
                chain.Add(page);
                page = Child(page);
            }
            return chain;
        }

        private static Page Innermost(Page page)
        {
            while (Child(page) is Page child)
            {
                page = child;
            }
            return page;
        }

        private static Page Child(Page page)
        {
            switch (page)
            {
                case NavigationPage navigationPage:
                    return navigationPage.CurrentPage;
                case FlyoutPage flyoutPage:
                    return flyoutPage.IsPresented ? flyoutPage.Flyout : flyoutPage.Detail;
                case TabbedPage tabbedPage:
                    return tabbedPage.CurrentPage;
                case CarouselPage carouselPage:
                    return carouselPage.CurrentPage;
                default:
                    return null;
            }
        }

        private static string PageName(Page page)
        {
            var name = page.GetType().Name;
            return string.IsNullOrWhiteSpace(page.Title) ? name : name + " " + Quote(page.Title);
        }

        private void WalkTabs(Page page)
        {
            // The tab strip of the nearest tabbed container above the page.
            if (page.Parent is TabbedPage tabbedPage)
            {
                foreach (var child in tabbedPage.Children)
                {
                    Add(1, ItemKind.Tab, child, child.Title, "tab " + Quote(child.Title) + (child == tabbedPage.CurrentPage ? " (current)" : ""));
                }
            }
        }

        private void WalkPage(Page page)
        {
            foreach (var child in Children(page))
            {
                Walk(child, 1, false);
            }
        }

        private void Walk(Element element, int depth, bool insideTap)
        {
            // On a device, an exception thrown while a view is drawn and not caught ends the app.
            // Here it is caught per element instead.
            try
            {
                WalkElement(element, depth, insideTap);
            }
            catch (Exception e)
            {
                // What cannot be drawn shows as such; the rest of the screen still reads.
                Line(depth, "(" + element.GetType().Name + " could not be shown: " + e.GetType().Name + ": " + OneLine(e.Message) + ")");
            }
        }

        private void WalkElement(Element element, int depth, bool insideTap)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            if (element is Page)
            {
                return;
            }

            switch (element)
            {
                case Label label:
                    WalkLabel(label, depth, insideTap);
                    return;
                case Button button:
                    Add(depth, ItemKind.Button, button, button.Text, "button " + Quote(button.Text));
                    return;
                case ImageButton imageButton:
                    Add(depth, ItemKind.Button, imageButton, ImageName(imageButton.Source), "button " + Quote(ImageName(imageButton.Source)));
                    return;
                case Entry entry:
                    Add(depth, ItemKind.Entry, entry, Name(entry.Placeholder), "entry " + Quote(Name(entry.Placeholder)) + " = " + Quote(entry.IsPassword ? Mask(entry.Text) : entry.Text));
                    return;
                case Editor editor:
                    Add(depth, ItemKind.Editor, editor, Name(editor.Placeholder), "editor " + Quote(Name(editor.Placeholder)) + " = " + Quote(editor.Text));
                    return;
                case SearchBar searchBar:
                    Add(depth, ItemKind.Search, searchBar, Name(searchBar.Placeholder), "search " + Quote(searchBar.Placeholder) + " = " + Quote(searchBar.Text));
                    return;
                case Switch toggle:
                    Add(depth, ItemKind.Switch, toggle, Name(null), "switch " + (toggle.IsToggled ? "on" : "off"));
                    return;
                case CheckBox checkBox:
                    Add(depth, ItemKind.CheckBox, checkBox, Name(null), "checkbox " + (checkBox.IsChecked ? "[x]" : "[ ]"));
                    return;
                case RadioButton radio:
                    Add(depth, ItemKind.Radio, radio, radio.ContentAsString(), "radio " + (radio.IsChecked ? "(o) " : "( ) ") + Quote(radio.ContentAsString()));
                    return;
                case Picker picker:
                    var selected = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : null;
                    // All choices are listed on the same line as the picker. On Android the picker
                    // shows only the selected text, and the choices appear in a dialog once it is
                    // tapped.
                    Add(depth, ItemKind.Picker, picker, Name(picker.Title), "picker " + Quote(picker.Title) + " = " + Quote(selected) + " [" + string.Join(" | ", picker.Items) + "]");
                    return;
                case DatePicker datePicker:
                    // The date is always written as yyyy-MM-dd, so DatePicker.Format is ignored
                    // here. Android shows the date in that format, which is "d" by default.
                    Add(depth, ItemKind.Date, datePicker, Name(null), "date = " + datePicker.Date.ToString("yyyy-MM-dd"));
                    return;
                case TimePicker timePicker:
                    // The time is always written as hh:mm, so TimePicker.Format (default "t") is
                    // ignored here, unlike on Android.
                    Add(depth, ItemKind.Time, timePicker, Name(null), "time = " + timePicker.Time.ToString(@"hh\:mm"));
                    return;
                case Slider slider:
                    Add(depth, ItemKind.Slider, slider, Name(null), "slider = " + slider.Value + " (" + slider.Minimum + ".." + slider.Maximum + ")");
                    return;
                case Stepper stepper:
                    Add(depth, ItemKind.Stepper, stepper, Name(null), "stepper = " + stepper.Value + " (" + stepper.Minimum + ".." + stepper.Maximum + ")");
                    return;
                case WebView webView:
                    Line(depth, "web " + WebSource(webView.Source));
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                    {
                        Line(depth, "(busy)");
                    }
                    return;
                case ProgressBar progressBar:
                    Line(depth, "progress " + Math.Round(progressBar.Progress * 100) + "%");
                    return;
                case ListView listView:
                    WalkListView(listView, depth);
                    return;
                case CarouselView carouselView:
                    WalkCarousel(carouselView, depth);
                    return;
                case ItemsView itemsView:
                    WalkItemsView(itemsView, depth);
                    return;
            }

            if (element is View view && !insideTap && TapOf(view) != null)
            {
                var texts = new List<string>();
                bool busy = CollectTexts(view, texts);
                if (busy || texts.Count > 4)
                {
                    // A big area that can be tapped (e.g. to close the keyboard): shown as one item, its
                    // content as usual.
                    Add(depth, ItemKind.Tap, view, ControlName(view), "tap area " + ControlName(view));
                    foreach (var child in Children(element))
                    {
                        Walk(child, depth + 1, false);
                    }
                }
                else
                {
                    var caption = texts.Count > 0 ? string.Join(" / ", texts) : ControlName(view) + ImagesOf(view);
                    Add(depth, ItemKind.Tap, view, caption, "tap " + (texts.Count > 0 ? Quote(caption) : caption));
                    foreach (var child in Children(element))
                    {
                        Walk(child, depth + 1, true);
                    }
                }
                return;
            }

            var children = Children(element);
            if (element is View leaf && !children.Any() && !IsFormsType(leaf.GetType()) && NativeButtonOf?.Invoke(leaf) is Android.Widget.Button nativeButton)
            {
                // A control of the app drawn by its own renderer as a native button (e.g. the Facebook login button).
                var caption = string.IsNullOrWhiteSpace(nativeButton.Text) ? leaf.GetType().Name : nativeButton.Text;
                Add(depth, ItemKind.NativeButton, leaf, caption, "button " + Quote(caption), item: nativeButton);
                return;
            }
            foreach (var child in children)
            {
                Walk(child, depth, insideTap);
            }
        }

        private static bool IsFormsType(Type type)
        {
            return type.Namespace != null && type.Namespace.StartsWith("Xamarin.Forms", StringComparison.Ordinal);
        }

        private void WalkLabel(Label label, int depth, bool insideTap)
        {
            var text = LabelText(label);
            if (!insideTap && TapOf(label) != null)
            {
                Add(depth, ItemKind.Tap, label, text, "tap " + Quote(text));
                return;
            }
            if (!string.IsNullOrWhiteSpace(text))
            {
                if (!insideTap)
                {
                    TextLines(depth, text);
                }
                _lastLabel = OneLine(text);
            }
            if (label.FormattedText != null)
            {
                foreach (var span in label.FormattedText.Spans)
                {
                    if (!string.IsNullOrWhiteSpace(span.Text) && span.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    {
                        Add(depth + 1, ItemKind.Link, label, span.Text.Trim(), "link " + Quote(span.Text.Trim()), span: span);
                    }
                }
            }
        }

        private void WalkListView(ListView listView, int depth)
        {
            if (listView.Header is View header)
            {
                Walk(header, depth, false);
            }
            else if (listView.Header is string headerText)
            {
                TextLines(depth, headerText);
            }

            var templatedItems = (IReadOnlyList<Cell>)((ITemplatedItemsView<Cell>)listView).TemplatedItems;
            bool rowsTappable = listView.SelectionMode != ListViewSelectionMode.None || HasHandlers(listView, "ItemTapped");
            if (listView.IsGroupingEnabled)
            {
                var groups = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                for (int g = 0; g < templatedItems.Count; g++)
                {
                    WalkCell(listView, templatedItems[g], depth, false, -1, -1);
                    var group = (IReadOnlyList<Cell>)groups.GetGroup(g);
                    for (int i = 0; i < group.Count; i++)
                    {
                        WalkCell(listView, group[i], depth + 1, rowsTappable, g, i);
                    }
                }
            }
            else
            {
                for (int i = 0; i < templatedItems.Count; i++)
                {
                    WalkCell(listView, templatedItems[i], depth, rowsTappable, -1, i);
                }
            }

            if (listView.Footer is View footer)
            {
                Walk(footer, depth, false);
            }
            else if (listView.Footer is string footerText)
            {
                TextLines(depth, footerText);
            }
        }

        private void WalkCell(ListView listView, Cell cell, int depth, bool tappable, int groupIndex, int index)
        {
            if (cell == null)
            {
                return;
            }
            if (cell is ViewCell viewCell && viewCell.View != null && !viewCell.View.IsVisible)
            {
                return;
            }
            var texts = new List<string>();
            switch (cell)
            {
                case TextCell textCell:
                    texts.Add(textCell.Text);
                    texts.Add(textCell.Detail);
                    break;
                case SwitchCell switchCell:
                    texts.Add(switchCell.Text + ": " + (switchCell.On ? "on" : "off"));
                    break;
                case EntryCell entryCell:
                    texts.Add(entryCell.Label + " " + Quote(entryCell.Placeholder) + " = " + Quote(entryCell.Text));
                    break;
                case ViewCell cellWithView:
                    CollectTextsOf(cellWithView.View, texts);
                    break;
            }
            texts = texts.Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
            var caption = string.Join(" / ", texts);
            if (tappable || cell is TextCell textCellWithCommand && textCellWithCommand.Command != null)
            {
                Add(depth, ItemKind.Row, listView, caption, "row " + Quote(caption), index: index, groupIndex: groupIndex, cell: cell, item: cell.BindingContext, enabled: cell.IsEnabled);
                if (cell is ViewCell rowView && rowView.View != null)
                {
                    WalkInteractiveOnly(rowView.View, depth + 1);
                }
            }
            else if (cell is ViewCell plainView && plainView.View != null)
            {
                Walk(plainView.View, depth, false);
            }
            else if (caption.Length > 0)
            {
                Line(depth, caption);
            }
        }

        private void WalkInteractiveOnly(Element element, int depth)
        {
            Walk(element, depth, true);
        }

        private void WalkCarousel(CarouselView carouselView, int depth)
        {
            var items = Items(carouselView.ItemsSource);
            if (items.Count == 0)
            {
                WalkEmptyView(carouselView, depth);
                return;
            }
            int position = Math.Max(0, Math.Min(carouselView.Position, items.Count - 1));
            if (items.Count > 1)
            {
                Line(depth, "carousel " + (position + 1) + "/" + items.Count);
            }
            var view = ItemView(carouselView, items, position);
            if (view != null)
            {
                Walk(view, depth, false);
            }
        }

        private void WalkItemsView(ItemsView itemsView, int depth)
        {
            var structured = itemsView as StructuredItemsView;
            WalkHeader(structured?.Header, structured?.HeaderTemplate, itemsView, depth);

            var items = Items(itemsView.ItemsSource);
            if (items.Count == 0)
            {
                WalkEmptyView(itemsView, depth);
            }
            var selectable = itemsView as SelectableItemsView;
            bool tappable = selectable != null && selectable.SelectionMode != SelectionMode.None;
            for (int i = 0; i < items.Count; i++)
            {
                if (itemsView is GroupableItemsView groupable && groupable.IsGrouped && items[i] is IEnumerable group && !(items[i] is string))
                {
                    WalkHeader(items[i], groupable.GroupHeaderTemplate, itemsView, depth, groupContext: true);
                    foreach (var groupItem in group)
                    {
                        WalkItem(itemsView, groupItem, -1, depth + 1, tappable);
                    }
                    continue;
                }
                WalkItem(itemsView, items, i, depth, tappable);
            }

            WalkHeader(structured?.Footer, structured?.FooterTemplate, itemsView, depth);
        }

        private void WalkItem(ItemsView itemsView, object itemOrList, int index, int depth, bool tappable)
        {
            View view;
            object item;
            if (index >= 0)
            {
                var items = (IList<object>)itemOrList;
                item = items[index];
                view = ItemView(itemsView, items, index);
            }
            else
            {
                item = itemOrList;
                view = MakeItemView(itemsView, item, itemsView.ItemTemplate);
            }
            if (view != null && !view.IsVisible)
            {
                return;
            }
            if (tappable)
            {
                var texts = new List<string>();
                if (view != null)
                {
                    CollectTextsOf(view, texts);
                }
                else
                {
                    texts.Add(item?.ToString());
                }
                var caption = string.Join(" / ", texts.Where(t => !string.IsNullOrWhiteSpace(t)));
                var selectable = (SelectableItemsView)itemsView;
                bool isSelected = selectable.SelectionMode == SelectionMode.Multiple ? selectable.SelectedItems?.Contains(item) == true : Equals(selectable.SelectedItem, item);
                Add(depth, ItemKind.Item, itemsView, caption, "item " + Quote(caption) + (isSelected ? " (selected)" : ""), item: item, index: index);
                if (view != null)
                {
                    WalkInteractiveOnly(view, depth + 1);
                }
            }
            else if (view != null)
            {
                Walk(view, depth, false);
            }
            else if (item != null)
            {
                TextLines(depth, item.ToString());
            }
        }

        private void WalkHeader(object header, DataTemplate template, ItemsView itemsView, int depth, bool groupContext = false)
        {
            if (header == null)
            {
                return;
            }
            if (template != null)
            {
                var view = MakeItemView(itemsView, header, template);
                if (view != null)
                {
                    Walk(view, depth, false);
                }
            }
            else if (header is View view)
            {
                Walk(view, depth, false);
            }
            else if (!groupContext)
            {
                TextLines(depth, header.ToString());
            }
        }

        private void WalkEmptyView(ItemsView itemsView, int depth)
        {
            var empty = itemsView.EmptyView;
            if (empty == null)
            {
                return;
            }
            if (itemsView.EmptyViewTemplate != null)
            {
                var view = MakeItemView(itemsView, empty, itemsView.EmptyViewTemplate);
                if (view != null)
                {
                    Walk(view, depth, false);
                }
            }
            else if (empty is View emptyView)
            {
                if (emptyView.Parent == null)
                {
                    itemsView.AddLogicalChild(emptyView);
                }
                Walk(emptyView, depth, false);
            }
            else
            {
                TextLines(depth, empty.ToString());
            }
        }

        /// <summary>The view for item <paramref name="index"/>, made from the template once and then reused.</summary>
        public View ItemView(ItemsView itemsView, IList<object> items, int index)
        {
            var cache = _itemViews.GetOrCreateValue(itemsView);
            var item = items[index];
            while (cache.Count < items.Count)
            {
                cache.Add(new KeyValuePair<object, View>(null, null));
            }
            var cached = cache[index];
            if (cached.Value != null && ReferenceEquals(cached.Key, item))
            {
                return cached.Value;
            }
            var existing = cache.FirstOrDefault(pair => pair.Value != null && ReferenceEquals(pair.Key, item));
            var view = existing.Value;
            if (view == null)
            {
                view = MakeItemView(itemsView, item, itemsView.ItemTemplate);
                _layoutChanges++;
            }
            cache[index] = new KeyValuePair<object, View>(item, view);
            return view;
        }

        private static View MakeItemView(ItemsView itemsView, object item, DataTemplate template)
        {
            if (template == null)
            {
                if (item is View itemView)
                {
                    return itemView;
                }
                return item == null ? null : new Label { Text = item.ToString(), BindingContext = item };
            }
            if (template is DataTemplateSelector selector)
            {
                template = selector.SelectTemplate(item, itemsView);
            }
            var content = template?.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View;
            if (view == null)
            {
                return null;
            }
            itemsView.AddLogicalChild(view);
            view.BindingContext = item;
            return view;
        }

        internal static IList<object> Items(IEnumerable source)
        {
            return source == null ? new List<object>() : source.Cast<object>().ToList();
        }

        /// <summary>Texts a user sees inside a view; true when it also holds other things to use.</summary>
        private static bool CollectTexts(Element element, List<string> texts)
        {
            bool interactive = false;
            foreach (var child in Children(element))
            {
                interactive |= CollectTextsOf(child, texts);
            }
            return interactive;
        }

        /// <summary>Texts a user sees on an element and inside it; true when there is something to use.</summary>
        private static bool CollectTextsOf(Element element, List<string> texts)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return false;
            }
            switch (element)
            {
                case Label label:
                    var text = LabelText(label);
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        texts.Add(OneLine(text));
                    }
                    return TapOf(label) != null;
                case Button button:
                    texts.Add(button.Text);
                    return true;
                case InputView _:
                case Picker _:
                case DatePicker _:
                case TimePicker _:
                case Switch _:
                case CheckBox _:
                case Slider _:
                case Stepper _:
                case ItemsView _:
                case ListView _:
                    return true;
            }
            bool interactive = element is View view && TapOf(view) != null;
            return CollectTexts(element, texts) | interactive;
        }

        private static string ImagesOf(Element element)
        {
            var names = new List<string>();
            CollectImages(element, names);
            return names.Count == 0 ? "" : " (" + string.Join(", ", names.Distinct()) + ")";
        }

        private static void CollectImages(Element element, List<string> names)
        {
            if (element is Image image)
            {
                var name = ImageName(image.Source);
                if (name != null)
                {
                    names.Add(name);
                }
            }
            foreach (var child in Children(element))
            {
                CollectImages(child, names);
            }
        }

        private static string ImageName(ImageSource source)
        {
            string name;
            switch (source)
            {
                case FileImageSource file:
                    name = file.File;
                    break;
                case UriImageSource uri:
                    name = uri.Uri?.ToString();
                    break;
                default:
                    return null;
            }
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            // The file's own name: "resource://App.SVG.fabs.arrow_left.svg/" -> "arrow_left.svg".
            bool resource = name.StartsWith("resource://", StringComparison.OrdinalIgnoreCase);
            name = name.TrimEnd('/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            if (resource)
            {
                var parts = name.Split('.');
                name = parts.Length >= 2 ? parts[parts.Length - 2] + "." + parts[parts.Length - 1] : name;
            }
            return name;
        }

        private static string WebSource(WebViewSource source)
        {
            switch (source)
            {
                case UrlWebViewSource url:
                    return url.Url;
                case HtmlWebViewSource html:
                    return "(html page)";
                default:
                    return "(blank)";
            }
        }

        /// <summary>The name of the nearest control of the app around this view, e.g. ArrowFab.</summary>
        private static string ControlName(Element element)
        {
            for (var e = element; e != null && !(e is Page); e = e.Parent)
            {
                if (IsAppType(e.GetType()))
                {
                    return e.GetType().Name;
                }
            }
            return element.GetType().Name;
        }

        /// <summary>A type of the app itself (not Xamarin.Forms, not a package stand-in).</summary>
        private static bool IsAppType(Type type)
        {
            var assembly = type.Assembly.GetName().Name;
            return !IsFormsType(type) && !assembly.StartsWith("Xamarin.", StringComparison.Ordinal) && !assembly.StartsWith("Stubs.", StringComparison.Ordinal);
        }

        internal static TapGestureRecognizer TapOf(View view)
        {
            return view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
        }

        internal static IEnumerable<Element> Children(Element element)
        {
            IEnumerable<Element> children = ((IElementController)element).LogicalChildren;
            if (element is Grid)
            {
                // Reading order: row by row, then column by column.
                children = children.OrderBy(c => c is BindableObject b ? Grid.GetRow(b) : 0).ThenBy(c => c is BindableObject b ? Grid.GetColumn(b) : 0);
            }
            return children.ToList();
        }

        private static bool HasHandlers(object target, string eventName)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(eventName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(target) != null;
                }
            }
            return false;
        }

        internal static string LabelText(Label label)
        {
            if (label.FormattedText != null && label.FormattedText.Spans.Count > 0)
            {
                return string.Concat(label.FormattedText.Spans.Select(s => s.Text));
            }
            return label.Text;
        }

        private string Name(string own)
        {
            return string.IsNullOrWhiteSpace(own) ? _lastLabel : own;
        }

        private void Add(int depth, ItemKind kind, Element element, string text, string line, int index = -1, int groupIndex = -1, Cell cell = null, object item = null, Span span = null, bool? enabled = null)
        {
            bool isEnabled = enabled ?? (!(element is VisualElement visual) || visual.IsEnabled);
            var screenItem = new ScreenItem
            {
                Number = _items.Count + 1,
                Kind = kind,
                Text = text == null ? null : OneLine(text),
                Element = element,
                Index = index,
                GroupIndex = groupIndex,
                Cell = cell,
                Item = item,
                Span = span,
                IsEnabled = isEnabled,
            };
            _items.Add(screenItem);
            Line(depth, "[" + screenItem.Number + "] " + line + (isEnabled ? "" : " (disabled)"));
        }

        private void TextLines(int depth, string text)
        {
            foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (!string.IsNullOrWhiteSpace(line))
                {
                    Line(depth, line.Trim());
                }
            }
        }

        private void Line(int depth, string text)
        {
            _text.Append(' ', depth * 2).Append(text).Append('\n');
        }

        private static string Mask(string text)
        {
            return string.IsNullOrEmpty(text) ? text : new string('*', text.Length);
        }

        internal static string OneLine(string text)
        {
            return string.Join(" ", (text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim())).Trim();
        }

        private static string Quote(string text)
        {
            return "\"" + OneLine(text) + "\"";
        }
    }
}
