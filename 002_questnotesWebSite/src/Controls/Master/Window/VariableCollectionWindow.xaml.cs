/*
 * Shows the stored collection values of one variable in an editable grid. On load, Source is read
 * as an IVariable, its PrivateId is displayed and used to fetch the values, and each string is
 * wrapped in a VariableForCollection so the grid can bind to it. Add appends an empty row and
 * Delete removes the selected one. OK and Cancel only set DialogResult, and the edited values stay
 * in CollectionDatas.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using System.Collections.ObjectModel;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Master.Window
{
	/// <summary>
	/// Wraps one string in a dependency property, so each collection value has a bindable Value.
	/// </summary>
	public class VariableForCollection : DependencyObject
	{
		public static readonly DependencyProperty ValueProperty =
			DependencyProperty.Register("Value",
			typeof(String),
			typeof(VariableForCollection),
			null);

		public String Value
		{
			get 
			{
				return (String)GetValue(ValueProperty);

			}
			set
			{
				SetValue(ValueProperty, value);
			}
		}
	}

	public partial class VariableCollectionWindow : global::System.Windows.Controls.FloatableWindow
	{
		public object Source
		{
			get;
			set;
		}

		public ObservableCollection<VariableForCollection> CollectionDatas
		{
			get;
			set;
		}

		public VariableCollectionWindow()
		{
			InitializeComponent();
			this.Loaded += VariableCollectionWindow_Loaded;
		}

		void VariableCollectionWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// Source must be an IVariable, because PrivateId is read from it without a check.
			IVariable v = Source as IVariable;

			textBlockName.Text = v.PrivateId;
			CollectionDatas
			= VariableUtility.GetVariableCollectionData(v.PrivateId, null)
			.Select(p=>new VariableForCollection{Value = p}).ToObservableCollection();

			this.dataGrid1.ItemsSource = CollectionDatas;
		}

		private void OKButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void dataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			// Row headers show the zero-based row index.
			e.Row.Header = e.Row.GetIndex().ToString();
		}

		private void buttonAdd_Click(object sender, RoutedEventArgs e)
		{
			this.CollectionDatas.Add(new VariableForCollection { Value = "" });
		}

		private void buttonDelete_Click(object sender, RoutedEventArgs e)
		{
			int n = dataGrid1.SelectedIndex;
			// SelectedIndex is -1 when no row is selected, so Delete then does nothing.
			if (n != -1)
			{
				this.CollectionDatas.RemoveAt(n);
			}

		}
	}

}
