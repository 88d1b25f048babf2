using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Syncfusion.TreeView.Engine;
using Syncfusion.XForms.Core;
using Syncfusion.XForms.Themes;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

#pragma warning disable SA1600 // Elements should be documented
namespace Syncfusion.XForms.TreeView
{
    /// <summary>
    /// The SolnoDor is used to display the hierarchycal data as nodes
    /// </summary>
    [Preserve(AllMembers = true)]
    [DesignTimeVisible(true)]
    public class SolnoDor : View, IDisposable, IParentThemeElement, IThemeElement
    {
        /// <summary>
        /// Identifies <see cref="AutoExpandMode"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Gets the auto expand mode. The default value of this property is <see cref="AutoExpandMode.None"/>.
        /// </remarks>
        public static readonly BindableProperty AutoExpandModeProperty =
            BindableProperty.Create(
                nameof(AutoExpandMode), typeof(AutoExpandMode), typeof(SolnoDor), AutoExpandMode.None);

        /// <summary>
        /// Identifies <see cref="NodePopulationMode"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Represents the value of NodePopulationMode dependency property.
        /// </remarks>
        public static readonly BindableProperty NodePopulationModeProperty =
            BindableProperty.Create(
                nameof(NodePopulationMode), typeof(TreeNodePopulationMode), typeof(SolnoDor), TreeNodePopulationMode.OnDemand);

        /// <summary>
        /// Identifies <see cref="NotificationSubscriptionMode"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Represents the value of NotificationSubscriptionMode dependency property.
        /// </remarks>
        public static readonly BindableProperty NotificationSubscriptionModeProperty =
            BindableProperty.Create(
                nameof(NotificationSubscriptionMode), typeof(NotificationSubscriptionMode), typeof(SolnoDor), NotificationSubscriptionMode.None);

        /// <summary>
        /// Identifies <see cref="ExpanderPosition"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Gets the expander position. The default value of this property is <see cref="Syncfusion.XForms.TreeView.ExpanderPosition.Start"/>.
        /// </remarks>
        public static readonly BindableProperty ExpanderPositionProperty =
            BindableProperty.Create(
                nameof(ExpanderPosition), typeof(ExpanderPosition), typeof(SolnoDor), ExpanderPosition.Start);

        /// <summary>
        /// Identifies <see cref="ItemTemplate"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Gets the ItemTemplate. The default value of this property is 'Null'.
        /// </remarks>
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(
                nameof(ItemTemplate), typeof(DataTemplate), typeof(SolnoDor), null);

        /// <summary>
        /// Identifies <see cref="ExpanderTemplate"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ExpanderTemplateProperty =
            BindableProperty.Create(
                nameof(ExpanderTemplate), typeof(DataTemplate), typeof(SolnoDor), null);

        /// <summary>
        /// Identifies <see cref="ItemsSource"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Gets an System.Object that used as a datasource for SolnoDor control.
        /// </remarks>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(
                nameof(ItemsSource), typeof(object), typeof(SolnoDor), null);

        /// <summary>
        /// Identifies <see cref="Indentation"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IndentationProperty =
            BindableProperty.Create(
                nameof(Indentation), typeof(double), typeof(SolnoDor), 30.0);

        /// <summary>
        /// Identifies <see cref="ExpanderWidth"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Gets the width of the expander. The default value of this property is 30.
        /// </remarks>
        public static readonly BindableProperty ExpanderWidthProperty =
            BindableProperty.Create(
                nameof(ExpanderWidth), typeof(double), typeof(SolnoDor), 30.0);

        /// <summary>
        /// Identifies <see cref="ItemHeight"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Gets the TreeViewItem's height. The default value of this property is 40.
        /// </remarks>
        public static readonly BindableProperty ItemHeightProperty =
            BindableProperty.Create(
                nameof(ItemHeight), typeof(double), typeof(SolnoDor), 40.0);

        /// <summary>
        /// Identifies <see cref="ChildPropertyName"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChildPropertyNameProperty =
            BindableProperty.Create(
                nameof(ChildPropertyName), typeof(string), typeof(SolnoDor), string.Empty);

        /// <summary>
        /// Identifies <see cref="CheckBoxMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CheckBoxModeProperty =
            BindableProperty.Create(
                nameof(CheckBoxMode), typeof(CheckBoxMode), typeof(SolnoDor), CheckBoxMode.Individual);

        /// <summary>
        /// Identifies <see cref="HierarchyPropertyDescriptors"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HierarchyPropertyDescriptorsProperty =
            BindableProperty.Create(
                nameof(HierarchyPropertyDescriptors), typeof(HierarchyPropertyDescriptors), typeof(SolnoDor), null);

        /// <summary>
        /// Identifies <see cref="Nodes"/> bindable property.
        /// </summary>
        /// <remarks>
        /// Gets the collection of TreeNodes in the SolnoDor.
        /// </remarks>
        public static readonly BindableProperty NodesProperty =
            BindableProperty.Create(
                nameof(Nodes), typeof(TreeViewNodeCollection), typeof(SolnoDor), null, BindingMode.TwoWay);

        /// <summary>
        /// Identifies <see cref="FullRowSelect"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FullRowSelectProperty =
            BindableProperty.Create(
                nameof(FullRowSelect), typeof(bool), typeof(SolnoDor), false);

        /// <summary>
        /// Identifies <see cref="SelectionMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(
                nameof(SelectionMode), typeof(SelectionMode), typeof(SolnoDor), SelectionMode.Single);

        /// <summary>
        /// Identifies <see cref="SelectedItems"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectedItemsProperty =
            BindableProperty.Create(
                nameof(SelectedItems), typeof(ObservableCollection<object>), typeof(SolnoDor), null, BindingMode.OneWay);

        /// <summary>
        /// Identifies <see cref="CheckedItems"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CheckedItemsProperty =
            BindableProperty.Create(
                nameof(CheckedItems), typeof(ObservableCollection<object>), typeof(SolnoDor), null, BindingMode.OneWay);

        /// <summary>
        /// Identifies <see cref="CurrentItem"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CurrentItemProperty =
            BindableProperty.Create(
                nameof(CurrentItem), typeof(object), typeof(SolnoDor), null, BindingMode.TwoWay);

        /// <summary>
        /// Identifies <see cref="SelectedItem"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(
                nameof(SelectedItem), typeof(object), typeof(SolnoDor), null, BindingMode.TwoWay);

        /// <summary>
        /// Identifies <see cref="SelectionBackgroundColor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectionBackgroundColorProperty =
            BindableProperty.Create(
                nameof(SelectionBackgroundColor), typeof(Color), typeof(SolnoDor), Color.FromHex("#F4F4F4"));

        /// <summary>
        /// Identifies <see cref="SelectionForegroundColor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectionForegroundColorProperty =
            BindableProperty.Create(
                nameof(SelectionForegroundColor), typeof(Color), typeof(SolnoDor), Color.FromHex("#007CEE"));

        /// <summary>
        /// Identifies <see cref="FocusBorderColor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FocusBorderColorProperty =
            BindableProperty.Create(
                nameof(FocusBorderColor), typeof(Color), typeof(SolnoDor), Color.FromHex("#D5D5D5"));

        /// <summary>
        /// Identifies <see cref="FocusBorderThicknessProperty"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FocusBorderThicknessProperty =
            BindableProperty.Create(
                nameof(FocusBorderThickness), typeof(Thickness), typeof(SolnoDor), new Thickness(1));

        /// <summary>
        /// Identifies <see cref="SelectionGestureProperty"/> bindable property.
        /// </summary>
        internal static readonly BindableProperty SelectionGestureProperty =
           BindableProperty.Create(
               nameof(SelectionGesture), typeof(TouchGesture), typeof(SolnoDor), TouchGesture.Tap);

        /// <summary>
        /// Identifies <see cref="ItemTemplateContextType"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ItemTemplateContextTypeProperty =
            BindableProperty.Create(
                nameof(ItemTemplateContextType), typeof(ItemTemplateContextType), typeof(SolnoDor), Syncfusion.XForms.TreeView.ItemTemplateContextType.Item);

        /// <summary>
        /// Identifies <see cref="NodeSizeMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty NodeSizeModeProperty =
            BindableProperty.Create(
                nameof(NodeSizeMode), typeof(NodeSizeMode), typeof(SolnoDor), Syncfusion.XForms.TreeView.NodeSizeMode.None);

        /// <summary>
        /// Identifies <see cref="IsScrollBarVisibleProperty"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsScrollBarVisibleProperty =
            BindableProperty.Create(
                nameof(IsScrollBarVisible),
                typeof(bool),
                typeof(SolnoDor),
                true);

        /// <summary>
        /// Identifies <see cref="ExpandActionTarget"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ExpandActionTargetProperty =
            BindableProperty.Create(
                nameof(ExpandActionTarget),
                typeof(ExpandActionTarget),
                typeof(SolnoDor),
                Syncfusion.XForms.TreeView.ExpandActionTarget.Expander);

        /// <summary>
        /// Identifies <see cref="IsAnimationEnabled"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsAnimationEnabledProperty =
            BindableProperty.Create(
                nameof(IsAnimationEnabled), typeof(bool), typeof(SolnoDor), false);

        /// <summary>
        /// Identifies <see cref="ContentForegroundColorProperty"/> bindable property.
        /// </summary>
        internal static readonly BindableProperty ContentForegroundColorProperty =
            BindableProperty.Create(
                nameof(ContentForegroundColor), typeof(Color), typeof(SolnoDor), Color.FromHex("#414141"));

        /// <summary>
        /// Identifies <see cref="ExpanderColorProperty"/> bindable property.
        /// </summary>
        internal static readonly BindableProperty ExpanderColorProperty =
            BindableProperty.Create(
                nameof(ExpanderColor), typeof(Color), typeof(SolnoDor), Color.FromHex("#767676"));

        /// <summary>
        /// Identifies <see cref="ActualVisualProperty"/> bindable property.
        /// </summary>
        internal static readonly BindableProperty ActualVisualProperty =
            BindableProperty.Create(
                nameof(ActualVisual), typeof(IVisual), typeof(SolnoDor), VisualMarker.Default);

        /// <summary>
        /// Identifies <see cref="HoldCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HoldCommandProperty =
            BindableProperty.Create(
                nameof(HoldCommand), typeof(System.Windows.Input.ICommand), typeof(SolnoDor), null, BindingMode.OneWay);

        /// <summary>
        /// Identifies <see cref="TapCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty TapCommandProperty =
            BindableProperty.Create(
                nameof(TapCommand), typeof(System.Windows.Input.ICommand), typeof(SolnoDor), null, BindingMode.OneWay);

        /// <summary>
        /// Identifies <see cref="ExpandCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ExpandCommandProperty =
            BindableProperty.Create(
                nameof(ExpandCommand), typeof(System.Windows.Input.ICommand), typeof(SolnoDor), null, BindingMode.OneWay);

        /// <summary>
        /// Identifies <see cref="CollapseCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty CollapseCommandProperty =
            BindableProperty.Create(
                nameof(CollapseCommand), typeof(System.Windows.Input.ICommand), typeof(SolnoDor), null, BindingMode.OneWay);

        /// <summary>
        /// Identifies <see cref="LoadOnDemandCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty LoadOnDemandCommandProperty =
            BindableProperty.Create(
                nameof(LoadOnDemandCommand), typeof(System.Windows.Input.ICommand), typeof(SolnoDor), null, BindingMode.OneWay);

        /// <summary>
        /// Gets or sets holding command
        /// </summary>
        public System.Windows.Input.ICommand HoldCommand
        {
            get { return (System.Windows.Input.ICommand)this.GetValue(SolnoDor.HoldCommandProperty); }
            set { this.SetValue(SolnoDor.HoldCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the tap command.
        /// </summary>
        public System.Windows.Input.ICommand TapCommand
        {
            get { return (System.Windows.Input.ICommand)this.GetValue(SolnoDor.TapCommandProperty); }
            set { this.SetValue(SolnoDor.TapCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the expand command.
        /// </summary>
        public System.Windows.Input.ICommand ExpandCommand
        {
            get { return (System.Windows.Input.ICommand)this.GetValue(SolnoDor.ExpandCommandProperty); }
            set { this.SetValue(SolnoDor.ExpandCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the collapse command.
        /// </summary>
        public System.Windows.Input.ICommand CollapseCommand
        {
            get { return (System.Windows.Input.ICommand)this.GetValue(SolnoDor.CollapseCommandProperty); }
            set { this.SetValue(SolnoDor.CollapseCommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the load on demand command.
        /// </summary>
        public System.Windows.Input.ICommand LoadOnDemandCommand
        {
            get { return (System.Windows.Input.ICommand)this.GetValue(SolnoDor.LoadOnDemandCommandProperty); }
            set { this.SetValue(SolnoDor.LoadOnDemandCommandProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SolnoDor" /> class.
        /// </summary>
        public SolnoDor()
        {
            // This runs before any state is set up.
            LicenseHelper.ValidateLicense(this);

            // Initialize TreeView Source
            this.Nodes = new TreeViewNodeCollection(null);

            // properties
            this.HierarchyPropertyDescriptors = new HierarchyPropertyDescriptors();
            // These properties default to null. Creating the collections per instance keeps
            // controls from sharing one list, and lets callers read them without a null check
            // until Dispose.
            this.SelectedItems = new ObservableCollection<object>();
            this.CheckedItems = new ObservableCollection<object>();

            // The theme dictionary is registered before the dynamic resources below are bound to
            // its keys.
            ThemeElement.InitializeThemeResources(this, "SolnoDorTheme");
            // A dynamic resource keeps the color following the resource value as it changes. While
            // the key is absent, the property keeps its declared default, #414141 here and #767676
            // for the expander.
            this.SetDynamicResource(ContentForegroundColorProperty, "SolnoDorContentForegroundColor");
            this.SetDynamicResource(ExpanderColorProperty, "SolnoDorExpanderColor");
        }

        /// <summary>
        /// Event triggers once when the tree view has been loaded.
        /// </summary>
        public event EventHandler<TreeViewLoadedEventArgs> Loaded;

        /// <summary>
        /// Event triggers while <see cref="TreeViewNode.IsExpanded"></see> of the <see cref="TreeViewNode"></see> is Changing.
        /// </summary>
        public event EventHandler<NodeExpandingCollapsingEventArgs> NodeCollapsing;

        /// <summary>
        /// Event triggers while <see cref="TreeViewNode.IsExpanded"></see> of the <see cref="TreeViewNode"></see> is Changing.
        /// </summary>
        public event EventHandler<NodeExpandingCollapsingEventArgs> NodeExpanding;

        /// <summary>
        /// Event triggers after <see cref="TreeViewNode.IsExpanded"></see> of the <see cref="TreeViewNode"></see> is Changed.
        /// </summary>
        public event EventHandler<NodeExpandedCollapsedEventArgs> NodeCollapsed;

        /// <summary>
        /// Event triggers after <see cref="TreeViewNode.IsExpanded"></see> of the <see cref="TreeViewNode"></see> is Changed.
        /// </summary>
        public event EventHandler<NodeExpandedCollapsedEventArgs> NodeExpanded;

        /// <summary>
        /// Event triggers while <see cref="TreeViewNode.IsSelected"></see> of the <see cref="TreeViewNode"></see> is Changing.
        /// </summary>
        public event EventHandler<ItemSelectionChangingEventArgs> SelectionChanging;

        /// <summary>
        /// Event triggers after <see cref="TreeViewNode.IsSelected"></see> of the <see cref="TreeViewNode"></see> is Changed.
        /// </summary>
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Event triggers when a <see cref="TreeViewNode"></see> is tapped.
        /// </summary>
        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        /// <summary>
        /// Event triggers when a <see cref="TreeViewNode"></see> is double tapped.
        /// </summary>
        public event EventHandler<ItemDoubleTappedEventArgs> ItemDoubleTapped;

        /// <summary>
        /// Event triggers when a <see cref="TreeViewNode"></see> is held.
        /// </summary>
        public event EventHandler<ItemHoldingEventArgs> ItemHolding;

        /// <summary>
        /// Event triggers when <see cref="TreeViewNode.IsChecked"></see> of the <see cref="TreeViewNode"></see> is Changed.
        /// </summary>
        public event EventHandler<NodeCheckedEventArgs> NodeChecked;

        /// <summary>
        /// Event triggers while Query Node Size
        /// </summary>
        public event EventHandler<QueryNodeSizeEventArgs> QueryNodeSize;

        /// <summary>
        /// Gets or sets auto expand mode
        /// </summary>
        public AutoExpandMode AutoExpandMode
        {
            get { return (AutoExpandMode)this.GetValue(SolnoDor.AutoExpandModeProperty); }
            set { this.SetValue(SolnoDor.AutoExpandModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets notification subscription mode
        /// </summary>
        public NotificationSubscriptionMode NotificationSubscriptionMode
        {
            get { return (NotificationSubscriptionMode)this.GetValue(SolnoDor.NotificationSubscriptionModeProperty); }
            set { this.SetValue(SolnoDor.NotificationSubscriptionModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets position of the expander.
        /// </summary>
        public ExpanderPosition ExpanderPosition
        {
            get { return (ExpanderPosition)this.GetValue(SolnoDor.ExpanderPositionProperty); }
            set { this.SetValue(SolnoDor.ExpanderPositionProperty, value); }
        }

        /// <summary>
        /// Gets or sets the DataTemplate.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)this.GetValue(SolnoDor.ItemTemplateProperty); }
            set { this.SetValue(SolnoDor.ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the expander template.
        /// </summary>
        public DataTemplate ExpanderTemplate
        {
            get { return (DataTemplate)this.GetValue(SolnoDor.ExpanderTemplateProperty); }
            set { this.SetValue(SolnoDor.ExpanderTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ItemsSource.
        /// </summary>
        public object ItemsSource
        {
            get { return this.GetValue(SolnoDor.ItemsSourceProperty); }
            set { this.SetValue(SolnoDor.ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the indentation width.
        /// </summary>
        public double Indentation
        {
            get { return (double)this.GetValue(SolnoDor.IndentationProperty); }
            set { this.SetValue(SolnoDor.IndentationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the width of the expander.
        /// </summary>
        public double ExpanderWidth
        {
            get { return (double)this.GetValue(SolnoDor.ExpanderWidthProperty); }
            set { this.SetValue(SolnoDor.ExpanderWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets TreeViewItem's height.
        /// </summary>
        public double ItemHeight
        {
            get { return (double)this.GetValue(SolnoDor.ItemHeightProperty); }
            set { this.SetValue(SolnoDor.ItemHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets the child property.
        /// </summary>
        public string ChildPropertyName
        {
            get { return (string)this.GetValue(SolnoDor.ChildPropertyNameProperty); }
            set { this.SetValue(SolnoDor.ChildPropertyNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets the checkbox mode.
        /// </summary>
        public CheckBoxMode CheckBoxMode
        {
            get { return (CheckBoxMode)this.GetValue(SolnoDor.CheckBoxModeProperty); }
            set { this.SetValue(SolnoDor.CheckBoxModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the HierarchyPropertyDescriptors.
        /// </summary>
        public HierarchyPropertyDescriptors HierarchyPropertyDescriptors
        {
            get { return (HierarchyPropertyDescriptors)this.GetValue(SolnoDor.HierarchyPropertyDescriptorsProperty); }
            set { this.SetValue(SolnoDor.HierarchyPropertyDescriptorsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the collecton of nodes in the TreeView.
        /// </summary>
        public TreeViewNodeCollection Nodes
        {
            // This reads null only after Dispose has run.
            get { return (TreeViewNodeCollection)this.GetValue(SolnoDor.NodesProperty); }
            set
            {
                // Null is rejected so Nodes stays non-null from construction onward. Only Dispose
                // clears it, and it does so by going around this setter.
                if (value == null)
                {
                    throw new InvalidOperationException("TreeView node should not set to null");
                }

                // Assigning a collection replaces the bound value, and the binding is two-way.
                this.SetValue(SolnoDor.NodesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets FullRowSelect.
        /// </summary>
        public bool FullRowSelect
        {
            get { return (bool)this.GetValue(SolnoDor.FullRowSelectProperty); }
            set { this.SetValue(SolnoDor.FullRowSelectProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selection mode.
        /// </summary>
        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)this.GetValue(SolnoDor.SelectionModeProperty); }
            set { this.SetValue(SolnoDor.SelectionModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the collection of selected items
        /// </summary>
        public ObservableCollection<object> SelectedItems
        {
            // Unlike Nodes, this setter has no null guard, so the value can also be null after an
            // explicit assignment.
            get { return (ObservableCollection<object>)this.GetValue(SolnoDor.SelectedItemsProperty); }
            set { this.SetValue(SolnoDor.SelectedItemsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the checked items.
        /// </summary>
        public ObservableCollection<object> CheckedItems
        {
            // Like SelectedItems, this has no null guard and reads null after Dispose.
            get { return (ObservableCollection<object>)this.GetValue(SolnoDor.CheckedItemsProperty); }
            set { this.SetValue(SolnoDor.CheckedItemsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the current item.
        /// </summary>
        public object CurrentItem
        {
            get { return this.GetValue(SolnoDor.CurrentItemProperty); }
            set { this.SetValue(SolnoDor.CurrentItemProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public object SelectedItem
        {
            get { return this.GetValue(SolnoDor.SelectedItemProperty); }
            set { this.SetValue(SolnoDor.SelectedItemProperty, value); }
        }

        /// <summary>
        /// Gets or sets background color of selected items.
        /// </summary>
        public Color SelectionBackgroundColor
        {
            get { return (Color)this.GetValue(SolnoDor.SelectionBackgroundColorProperty); }
            set { this.SetValue(SolnoDor.SelectionBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets foreground color of selected items.
        /// </summary>
        public Color SelectionForegroundColor
        {
            get { return (Color)this.GetValue(SolnoDor.SelectionForegroundColorProperty); }
            set { this.SetValue(SolnoDor.SelectionForegroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets hover border color
        /// </summary>
        public Color FocusBorderColor
        {
            get { return (Color)this.GetValue(SolnoDor.FocusBorderColorProperty); }
            set { this.SetValue(SolnoDor.FocusBorderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets hover border thickness
        /// </summary>
        public Thickness FocusBorderThickness
        {
            get { return (Thickness)this.GetValue(SolnoDor.FocusBorderThicknessProperty); }
            set { this.SetValue(SolnoDor.FocusBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the nodes the context for expander template and item template.
        /// </summary>
        public ItemTemplateContextType ItemTemplateContextType
        {
            get { return (ItemTemplateContextType)this.GetValue(SolnoDor.ItemTemplateContextTypeProperty); }
            set { this.SetValue(SolnoDor.ItemTemplateContextTypeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the mode of nodes size preagreed for easing the measure for item template.
        /// </summary>
        public NodeSizeMode NodeSizeMode
        {
            get { return (NodeSizeMode)this.GetValue(SolnoDor.NodeSizeModeProperty); }
            set { this.SetValue(SolnoDor.NodeSizeModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether scroll bar is visible
        /// </summary>
        public bool IsScrollBarVisible
        {
            get { return (bool)this.GetValue(IsScrollBarVisibleProperty); }
            set { this.SetValue(IsScrollBarVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the expand action target.
        /// </summary>
        public ExpandActionTarget ExpandActionTarget
        {
            get { return (ExpandActionTarget)this.GetValue(SolnoDor.ExpandActionTargetProperty); }
            set { this.SetValue(SolnoDor.ExpandActionTargetProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether expand and collapse animation is enabled
        /// </summary>
        public bool IsAnimationEnabled
        {
            get { return (bool)this.GetValue(SolnoDor.IsAnimationEnabledProperty); }
            set { this.SetValue(SolnoDor.IsAnimationEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets node population mode.
        /// </summary>
        public TreeNodePopulationMode NodePopulationMode
        {
            get { return (TreeNodePopulationMode)this.GetValue(SolnoDor.NodePopulationModeProperty); }
            set { this.SetValue(SolnoDor.NodePopulationModeProperty, value); }
        }

        /// <summary>
        /// This defaults to VisualMarker.Default.
        /// </summary>
        internal IVisual ActualVisual
        {
            get { return (IVisual)this.GetValue(SolnoDor.ActualVisualProperty); }
            set { this.SetValue(SolnoDor.ActualVisualProperty, value); }
        }

        /// <summary>
        /// This is internal only and defaults to Tap.
        /// </summary>
        internal TouchGesture SelectionGesture
        {
            get { return (TouchGesture)this.GetValue(SolnoDor.SelectionGestureProperty); }
            set { this.SetValue(SolnoDor.SelectionGestureProperty, value); }
        }

        /// <summary>
        /// This is a plain property, not a bindable one. It holds the object that every
        /// dependency-service call acts on.
        /// </summary>
        internal object NativeObject { get; set; }

        internal Color ExpanderColor
        {
            get { return (Color)this.GetValue(SolnoDor.ExpanderColorProperty); }
            set { this.SetValue(SolnoDor.ExpanderColorProperty, value); }
        }

        internal Color ContentForegroundColor
        {
            get { return (Color)this.GetValue(SolnoDor.ContentForegroundColorProperty); }
            set { this.SetValue(SolnoDor.ContentForegroundColorProperty, value); }
        }

        /// <inheritdoc/>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            try
            {
                Size minimum = new Size(40, 40);
                // The width and height constraints are ignored. The width is the shorter screen
                // side and the height the longer one, in scaled units, whatever the orientation.
                // For a 640 by 360 screen the request is 360 wide and 640 tall, with a 40 by 40
                // minimum.
                double width = Math.Min(Device.Info.ScaledScreenSize.Width, Device.Info.ScaledScreenSize.Height);

                return new SizeRequest(new Size(width, Math.Max(Device.Info.ScaledScreenSize.Width, Device.Info.ScaledScreenSize.Height)), minimum);
            }
            catch (Exception)
            {
                // If reading the screen size throws, an all-zero request is returned and the
                // exception does not propagate.
                return default(SizeRequest);
            }
        }

        #region  Public methods
        /// <summary>
        /// Request for UI update by repeating the steps of layout calculation for visible items.
        /// </summary>
        public void RefreshView()
        {
            // Every public operation forwards to the global ITreeViewDependencyService instance
            // together with NativeObject, which Dispose sets to null. No work is done on this
            // side.
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).RefreshView(this.NativeObject);
        }

        /// <summary>
        /// Expand the node specified by the item.
        /// </summary>
        /// <param name="item">The node which need to expand.</param>
        public void ExpandNode(TreeViewNode item)
        {
            // The node and NativeObject are passed through unchanged. NodeExpanding and the other
            // events are raised only from the internal Raise methods below.
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).ExpandNode(this.NativeObject, item);
        }

        /// <summary>
        /// Collapse the node specified by the item.
        /// </summary>
        /// <param name="item">The node which need to collapse.</param>
        public void CollapseNode(TreeViewNode item)
        {
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).CollapseNode(this.NativeObject, item);
        }

        /// <summary>
        /// Collapse the nodes to the given level.
        /// </summary>
        /// <param name="level">The node level which need to collapse.</param>
        public void CollapseNodes(int level = -1)
        {
            // The level value, including the default of -1, is passed through without checking.
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).CollapseNodes(this.NativeObject, level);
        }

        /// <summary>
        /// Expand the nodes to the given level.
        /// </summary>
        /// <param name="level">The node level which need to expand.</param>
        public void ExpandNodes(int level = -1)
        {
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).ExpandNodes(this.NativeObject, level);
        }

        /// <summary>
        /// Expand all the nodes in the tree view.
        /// </summary>
        public void ExpandAll()
        {
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).ExpandAll(this.NativeObject);
        }

        /// <summary>
        /// Collapse all the nodes in the tree view.
        /// </summary>
        public void CollapseAll()
        {
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).CollapseAll(this.NativeObject);
        }

        /// <summary>
        /// Scrolls the specified node into view with the given animation.
        /// </summary>
        /// <param name="item">The node which need to show in view</param>
        /// <param name="disableAnimation">Whether scrolling should be animated.</param>
        /// <param name="canExpand">Whether the specified node should be in expanded state.</param>
        /// <param name="scrollToPosition">The relative position of the node after bring into view completed.</param>
        public void BringIntoView(TreeViewNode item, bool disableAnimation = false, bool canExpand = false, ScrollToPosition scrollToPosition = ScrollToPosition.Start)
        {
            // A TreeViewNode argument binds to this overload at compile time. Anything typed as
            // object goes to the overload below.
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).BringIntoView(this.NativeObject, item, disableAnimation, canExpand, scrollToPosition);
        }

        /// <summary>
        /// Scrolls the specified node into view with the given animation.
        /// </summary>
        /// <param name="dataObject">The node which need to bring into view</param>
        /// <param name="disableAnimation">Whether scrolling should be animated.</param>
        /// <param name="canExpand">Whether the specified node should be in expanded state.</param>
        /// <param name="scrollToPosition">The relative position of the node after bring into view completed.</param>
        public void BringIntoView(object dataObject, bool disableAnimation = false, bool canExpand = false, ScrollToPosition scrollToPosition = ScrollToPosition.Start)
        {
            // This receives data items, or a node whose static type is object, and forwards them
            // through the object parameter.
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).BringIntoView(this.NativeObject, dataObject, disableAnimation, canExpand, scrollToPosition);
        }

        /// <summary>
        /// Populate the tree view nodes with data object and its child collection.
        /// </summary>
        /// <param name="dataObject">The node which need to populate the TreeView.</param>
        public void ResetTreeViewItems(object dataObject = null)
        {
            // With no argument, null is forwarded as the data object.
            DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).ResetTreeViewItems(this.NativeObject, dataObject);
        }

        /// <summary>
        /// Get the collection of checked nodes checked node.
        /// </summary>
        /// <returns>List of checked nodes.</returns>
        public ObservableCollection<TreeViewNode> GetCheckedNodes()
        {
            // The returned collection comes straight from the dependency service. It is a separate
            // collection from CheckedItems, which holds data objects.
            return DependencyService.Get<ITreeViewDependencyService>(DependencyFetchTarget.GlobalInstance).GetCheckedNodes(this.NativeObject);
        }
        #endregion

        #region ThemeNotifier
        ResourceDictionary IParentThemeElement.GetThemeDictionary()
        {
            // Each call returns a new dictionary instance.
            return new SolnoDorStyles();
        }

        /// <summary>
        /// This is left empty. Colors bound with SetDynamicResource in the constructor pick up new
        /// resource values without code here.
        /// </summary>
        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
        }

        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }
        #endregion

        #region Trigger Events

        /// <summary>
        /// Triggers the <see cref="Loaded"/> event.
        /// </summary>
        internal void RaiseTreeViewLoadedEvent()
        {
            if (this.Loaded != null)
            {
                this.Loaded(this, new TreeViewLoadedEventArgs());
                // Every subscriber is dropped after the first raise, so handlers attached before
                // loading run only once. A handler attached later would run on the next call to
                // this method, if there is one.
                this.Loaded = null;
            }
        }

        /// <summary>
        /// Triggers the <see cref="NodeExpanding"/> method.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        /// <returns>Returns true on success; else returns false.</returns>
        internal bool RaiseNodeExpandingEvent(TreeViewNode treeViewNode)
        {
            if (this.NodeExpanding != null)
            {
                var args = new NodeExpandingCollapsingEventArgs { Node = treeViewNode };
                this.NodeExpanding(this, args);
                // When NodeExpanding has any handler, only its Cancel flag decides the result.
                // ExpandCommand.CanExecute is not consulted in that case.
                return !args.Cancel;
            }

            // With no handler, expansion goes ahead unless an ExpandCommand is set and its
            // CanExecute returns false. With neither a handler nor a command, it always goes
            // ahead.
            return this.ExpandCommand == null || this.ExpandCommand.CanExecute(treeViewNode);
        }

        /// <summary>
        /// Triggers the <see cref="NodeExpanded"/> event.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        internal void RaiseNodeExpandedEvent(TreeViewNode treeViewNode)
        {
            if (this.NodeExpanded != null)
            {
                var args = new NodeExpandedCollapsedEventArgs() { Node = treeViewNode };
                this.NodeExpanded(this, args);
            }

            // This runs after the NodeExpanded handlers and without a CanExecute check, so the
            // command executes for every completed expansion.
            if (this.ExpandCommand != null)
            {
                this.ExpandCommand.Execute(treeViewNode);
            }
        }

        /// <summary>
        /// Triggers the <see cref="NodeCollapsing"/> method.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        /// <returns>Returns true on success; else returns false.</returns>
        internal bool RaiseNodeCollapsingEvent(TreeViewNode treeViewNode)
        {
            if (this.NodeCollapsing != null)
            {
                var args = new NodeExpandingCollapsingEventArgs { Node = treeViewNode };
                this.NodeCollapsing(this, args);
                // When NodeCollapsing has any handler, only its Cancel flag decides the result.
                // CollapseCommand.CanExecute is not consulted in that case.
                return !args.Cancel;
            }

            // With no handler, collapsing goes ahead unless a CollapseCommand is set and its
            // CanExecute returns false. With neither, it always goes ahead.
            return this.CollapseCommand == null || this.CollapseCommand.CanExecute(treeViewNode);
        }

        /// <summary>
        /// Triggers the <see cref="NodeCollapsed"/> event.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        internal void RaiseNodeCollapsedEvent(TreeViewNode treeViewNode)
        {
            if (this.NodeCollapsed != null)
            {
                var args = new NodeExpandedCollapsedEventArgs() { Node = treeViewNode };
                this.NodeCollapsed(this, args);
            }

            // This runs after the NodeCollapsed handlers and without a CanExecute check, so the
            // command executes for every completed collapse.
            if (this.CollapseCommand != null)
            {
                this.CollapseCommand.Execute(treeViewNode);
            }
        }

        /// <summary>
        /// Triggers the <see cref="SelectionChanging"/> event.
        /// </summary>
        /// <param name="addeditems">Newly added items.</param>
        /// <param name="removeditems">Items which has to be un selected.</param>
        /// <returns>Returns true on success; else return false.</returns>
        internal bool RaiseSelectionChangingEvent(IList<object> addeditems, IList<object> removeditems)
        {
            if (this.SelectionChanging != null)
            {
                var e = new ItemSelectionChangingEventArgs { AddedItems = addeditems, RemovedItems = removeditems };
                this.SelectionChanging(this, e);
                // A handler that sets Cancel vetoes the whole change, both the added items and the
                // removed items together.
                return !e.Cancel;
            }

            // With no handler attached, selection changes are never vetoed.
            return true;
        }

        /// <summary>
        /// Triggers the <see cref="SelectionChanged"/> event.
        /// </summary>
        /// <param name="addeditems">Added items.</param>
        /// <param name="removeditems">Removed items.</param>
        internal void RaiseSelectionChangedEvent(IList<object> addeditems, IList<object> removeditems)
        {
            if (this.SelectionChanged != null)
            {
                var e = new ItemSelectionChangedEventArgs { AddedItems = addeditems, RemovedItems = removeditems };
                this.SelectionChanged(this, e);
            }
        }

        /// <summary>
        /// Triggers the <see cref="NodeChecked"/> event.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        internal void RaiseNodeCheckedEvent(TreeViewNode treeViewNode)
        {
            if (this.NodeChecked != null)
            {
                var e = new NodeCheckedEventArgs { Node = treeViewNode };
                this.NodeChecked(this, e);
            }
        }

        /// <summary>
        /// Triggers the <see cref="ItemTapped"/> event.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        /// <param name="position">Tap position.</param>
        /// <returns>Returns true on success; else return false.</returns>
        internal bool RaiseItemTapped(TreeViewNode treeViewNode, Point position)
        {
            // This starts true, so a tap with no ItemTapped handler reports that expansion may go
            // ahead.
            bool canExpand = true;

            if (this.ItemTapped != null)
            {
                var tapEventArgs = new ItemTappedEventArgs { Node = treeViewNode, Position = position };
                this.ItemTapped(this, tapEventArgs);
                // A handler that sets Handled makes this method return false. It does not stop
                // TapCommand below from running.
                canExpand = !tapEventArgs.Handled;
            }

            // This runs whether or not a handler set Handled. The command is gated only by its own
            // CanExecute.
            if (this.TapCommand != null && this.TapCommand.CanExecute(treeViewNode))
            {
                this.TapCommand.Execute(treeViewNode);
            }

            // The result is true when no handler exists or none set Handled. TapCommand never
            // affects this value.
            return canExpand;
        }

        /// <summary>
        /// Triggers the <see cref="LoadOnDemandCommand"/>.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        internal void RaiseLoadOnDemandCommand(TreeViewNode treeViewNode)
        {
            // The command is neither null-checked nor asked CanExecute here. LoadOnDemandCommand
            // must be set before this method is invoked.
            this.LoadOnDemandCommand.Execute(treeViewNode);
        }

        /// <summary>
        /// Triggers the <see cref="ItemDoubleTapped"/> event.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        /// <param name="position">Double tap position.</param>
        /// <returns>Returns true on success; else return false.</returns>
        internal bool RaiseItemDoubleTapped(TreeViewNode treeViewNode, Point position)
        {
            if (this.ItemDoubleTapped != null)
            {
                var doubleTapEventArgs = new ItemDoubleTappedEventArgs { Node = treeViewNode, Position = position };
                this.ItemDoubleTapped(this, doubleTapEventArgs);
                // Double tap has no matching command. The result depends only on Handled, and is
                // true when no handler is attached.
                return !doubleTapEventArgs.Handled;
            }

            return true;
        }

        /// <summary>
        /// Triggers the <see cref="ItemHolding"/> event.
        /// </summary>
        /// <param name="treeViewNode">Current node.</param>
        /// <param name="position">Hold position.</param>
        /// <returns>Returns true on success; else return false.</returns>
        internal bool RaiseItemHolding(TreeViewNode treeViewNode, Point position)
        {
            // This starts true, so a hold with no ItemHolding handler reports that expansion may
            // go ahead.
            bool canExpand = true;

            if (this.ItemHolding != null)
            {
                var holdingEventArgs = new ItemHoldingEventArgs { Node = treeViewNode, Position = position };
                this.ItemHolding(this, holdingEventArgs);
                // A handler that sets Handled makes this method return false. It does not stop
                // HoldCommand below from running.
                canExpand = !holdingEventArgs.Handled;
            }

            // This runs whether or not a handler set Handled. The command is gated only by its own
            // CanExecute.
            if (this.HoldCommand != null && this.HoldCommand.CanExecute(treeViewNode))
            {
                this.HoldCommand.Execute(treeViewNode);
            }

            return canExpand;
        }

        /// <summary>
        /// Triggers the <see cref="QueryNodeSize"/> event
        /// </summary>
        /// <param name="args">Query Node size event arguments</param>
        internal void RaiseQueryNodeSize(QueryNodeSizeEventArgs args)
        {
            if (this.QueryNodeSize != null)
            {
                // The same args object reaches every handler and the caller, so values a handler
                // sets on it are visible once this returns.
                this.QueryNodeSize(this, args);
            }
        }

        /// <summary>
        /// Checks whether event can be raised for query node size.
        /// </summary>
        /// <returns>Returns true if the <see cref="QueryNodeSize"/> event has handlers; else returns false.</returns>
        internal bool CanQueryNodeSize()
        {
            // This lets callers skip building QueryNodeSizeEventArgs when nobody is listening.
            return this.QueryNodeSize != null;
        }
        #endregion

        public void Dispose()
        {
            // Dispose(true) does all of the clearing.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The false path does nothing, so state is cleared only by an explicit Dispose call.
            if (!disposing)
            {
                return;
            }

            // The source and templates are released before the collections and nodes are cleared.
            this.ItemsSource = null;
            this.ItemTemplate = null;
            this.ExpanderTemplate = null;
            this.NativeObject = null;
            this.SelectedItem = null;
            this.CurrentItem = null;

            if (this.SelectedItems != null)
            {
                // The collection is cleared before it is dropped, so any other holder of the same
                // instance sees it emptied through its change notification. A second Dispose finds
                // null and skips this block.
                this.SelectedItems.Clear();
                this.SelectedItems = null;
            }

            if (this.CheckedItems != null)
            {
                // This follows the same order as SelectedItems: clear first, then drop the
                // reference.
                this.CheckedItems.Clear();
                this.CheckedItems = null;
            }

            if (this.Nodes != null)
            {
                // The nodes are emptied before the property itself is released, so any holder of
                // this collection sees it cleared.
                this.Nodes.Clear();
                // This writes through SetValue and not the Nodes setter, because that setter
                // throws on null. Afterwards Nodes reads null until a new collection is assigned,
                // and a second Dispose skips this block.
                this.SetValue(SolnoDor.NodesProperty, null);
            }
        }
    }
}
#pragma warning restore SA1600 // Elements should be documented
