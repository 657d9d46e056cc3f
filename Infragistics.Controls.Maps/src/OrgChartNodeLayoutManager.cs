/*
 * Decides which node layout applies to each org chart data item and which of the item's properties
 * supply child collections. There are two modes. When the chart's NodeLayouts collection has
 * entries, layouts are matched by key against property names down the layout hierarchy. Otherwise
 * global layouts are matched by the short type name of the child items. InitializeChildCollections
 * registers child item sources on a node, and GetNodeLayout picks an item's layout from its depth,
 * its parent's layout and the property its collection came from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics;
using System.Reflection;
namespace Infragistics.Controls.Maps
{
	internal class OrgChartNodeLayoutManager
	{
		#region Methods
		/// <summary>
		/// Returns without registering anything when the node has no data or no layout. In
		/// hierarchical mode, each layout Key in scope is read as a property name on the data. Each
		/// value that is an IEnumerable becomes an items source named by that key.
		/// </summary>
		internal void InitializeChildCollections(OrgChartNode node)
		{
			OrgChartNodeLayout thisLayout = node.NodeLayout;
			object thisData = node.Data;
			if (thisData == null || thisLayout == null)
			{
				return;
			}
			// Hierarchical Node Layouts implementation
			if (this.AreLayoutsHierarchical)
			{
				OrgChartNodeLayoutCollection collection;
				// First-level nodes use the chart's top-level layouts as candidates, and deeper
				// nodes use the child layouts of their own layout.
				if (node.Level == 1)
				{
					collection = this.OrgChart.NodeLayouts;
				}
				else if (node.NodeLayout != null)
				{
					collection = thisLayout.NodeLayouts;
				}
				else
				{
					collection = null;
				}
				if (collection != null)
				{
					foreach (OrgChartNodeLayout layout in collection)
					{
						if (layout.Key != null)
						{
							FastReflectionHelper helper = new FastReflectionHelper(false, layout.Key);
							IEnumerable childItemsSource = helper.GetPropertyValue(thisData) as IEnumerable;
							if (childItemsSource != null)
							{
								node.AddItemsSource(childItemsSource, layout.Key);
							}
						}
					}
				}
			}
			else
			{
				// OBSOLETE IMPLEMENTATION. THIS IS HERE FOR THOSE GLOBAL LAYOUTS. DO NOT ADD NEW FEATURES WITHOUT CONSIDERING HIERARCHICAL LAYOUTS.
				Type type = thisData.GetType();
				List<PropertyInfo> allProperties;
				// The property list is built once per data type, using the ExcludeProperties of
				// the first node seen with that type. Later nodes of the same type reuse that list
				// as is.
				if (this.CachedEnumerablePropertiesByType.ContainsKey(type))
				{
					allProperties = this.CachedEnumerablePropertiesByType[type];
				}
				else
				{
					allProperties = new List<PropertyInfo>();
					PropertyInfo[] allPublicProperties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty);
					List<string> excludedProperties = new List<string>();
					if (!string.IsNullOrEmpty(node.NodeLayout.ExcludeProperties))
					{
						// Names may be separated by commas, spaces or both, so "Orders, Notes"
						// yields Orders and Notes with the empty pieces dropped.
						excludedProperties = new List<string>(node.NodeLayout.ExcludeProperties.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries));
					}
					for (int i = 0; i < allPublicProperties.Length; i++)
					{
						PropertyInfo propertyInfo = allPublicProperties[i];
						if (!excludedProperties.Contains(propertyInfo.Name))
						{
							if (typeof(IEnumerable).IsAssignableFrom(propertyInfo.PropertyType))
							{
								// Indexers are left out because they cannot be read without
								// arguments.
								if (propertyInfo.GetIndexParameters().Length == 0)
								{
									allProperties.Add(propertyInfo);
								}
							}
						}
					}
					this.CachedEnumerablePropertiesByType[type] = allProperties;
				}
				if (this.OrgChart.GlobalNodeLayouts != null)
				{
					foreach (PropertyInfo propertyInfo in allProperties)
					{
						IEnumerable childrenCollection = propertyInfo.GetValue(thisData, null) as IEnumerable;
						if (childrenCollection != null)
						{
							// A property is skipped when its item type cannot be resolved. It is
							// registered under its property name only if a global layout targets
							// that item type's short name.
							Type childType = DataManagerBase.ResolveItemType(childrenCollection);
							if (childType == null)
							{
								continue;
							}
							OrgChartNodeLayout matchingLayout = this.OrgChart.GlobalNodeLayouts.FromTargetTypeName(childType.Name);
							if (matchingLayout != null)
							{
								node.AddItemsSource(childrenCollection, propertyInfo.Name);
							}
						}
					}
				}
			}
		}

		#endregion //Methods

		#region Constructors
		/// <summary>
		/// Throws when no chart is given, and starts with an empty per-type property cache.
		/// </summary>
		internal OrgChartNodeLayoutManager(XamOrgChart orgChart)
		{
			if (orgChart == null)
			{
				throw new ArgumentNullException();
			}
			this.OrgChart = orgChart;
			this.CachedEnumerablePropertiesByType = new Dictionary<Type, List<PropertyInfo>>();
		}
		#endregion

		#region Properties

		#region AreLayoutsHierarchical

		/// <summary>
		/// True when the chart has at least one top-level node layout. This switches both the child
		/// lookup and the layout lookup into hierarchical mode.
		/// </summary>
		private bool AreLayoutsHierarchical
		{
			get
			{
				return this.OrgChart.NodeLayouts != null && this.OrgChart.NodeLayouts.Count > 0;
			}
		}

		#endregion //AreLayoutsHierarchical

		#region CachedEnumerablePropertiesByType

		private Dictionary<Type, List<PropertyInfo>> CachedEnumerablePropertiesByType
		{
			get;
			set;
		}

		#endregion //CachedEnumerablePropertiesByType

		#region OrgChart

		private XamOrgChart OrgChart
		{
			get;
			set;
		}

		#endregion //OrgChart
		#endregion


		/// <summary>
		/// In hierarchical mode, or when there are no global layouts, the chart's RootNodeLayout is
		/// used. Otherwise a global layout targeting the item's short type name takes precedence,
		/// with the root layout as the fallback.
		/// </summary>
		private OrgChartNodeLayout GetRootNodeLayout(object dataItem)
		{
			if (this.AreLayoutsHierarchical || this.OrgChart.GlobalNodeLayouts == null)
			{
				return this.OrgChart.RootNodeLayout;
			}

			// dataItem is dereferenced here, which relies on GetNodeLayout having already returned
			// for null items.
			OrgChartNodeLayout nodeLayout = this.OrgChart.GlobalNodeLayouts.FromTargetTypeName(dataItem.GetType().Name);
			if (nodeLayout == null)
			{
				return this.OrgChart.RootNodeLayout;
			}
			else
			{
				return nodeLayout;
			}
		}

		/// <summary>
		/// Depth 0 gets the root layout. Depth 1 searches the chart's NodeLayouts, and deeper items
		/// search their parent layout's NodeLayouts, for a key equal to the property the item came
		/// from. Past depth 1 with no parent layout, the result is null. If no key matches, a
		/// global layout for the item's type name is tried, and otherwise null is returned. Every
		/// layout returned has its OrgChart set to this chart.
		/// </summary>
		internal OrgChartNodeLayout GetNodeLayout(object dataItem, OrgChartNodeLayout parentNodeLayout, int depth, string parentCollectionPropertyName)
		{
			if (dataItem == null)
			{
				return null;
			}

			string dataItemTypeName = dataItem.GetType().Name;
			OrgChartNodeLayoutCollection layoutCollection;

			if (depth == 0)
			{
				OrgChartNodeLayout rootLayout = this.GetRootNodeLayout(dataItem);
				rootLayout.OrgChart = this.OrgChart;
				return rootLayout;
			}
			else if (depth == 1)
			{
				layoutCollection = this.OrgChart.NodeLayouts;
			}
			else if (parentNodeLayout != null)
			{
				layoutCollection = parentNodeLayout.NodeLayouts;
			}
			else
			{
				return null;
			}

			if (layoutCollection != null)
			{
				OrgChartNodeLayout candidateNodeLayout = layoutCollection.FromKey(parentCollectionPropertyName);
				if (candidateNodeLayout != null)
				{
					candidateNodeLayout.OrgChart = this.OrgChart;
					return candidateNodeLayout;
				}
			}

			if (this.OrgChart.GlobalNodeLayouts != null)
			{
				OrgChartNodeLayout globalLayout = this.OrgChart.GlobalNodeLayouts.FromTargetTypeName(dataItemTypeName);
				if (globalLayout != null)
				{
					globalLayout.OrgChart = this.OrgChart;
					return globalLayout;
				}
			}

			return null;
		}
	}
}
