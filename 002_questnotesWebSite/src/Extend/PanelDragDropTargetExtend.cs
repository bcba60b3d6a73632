/*
 * Ties a panel's drop permission to a group name shared through DragDropManager. Starting a drag
 * from this panel records its GroupName as the current group. On mouse enter, the panel asks
 * DragDropManager whether its group may accept a drop. Setting IsAllowDropFix stops both handlers
 * from changing AllowDrop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Extend
{
	public class PanelDragDropTargetExtend : global::System.Windows.Controls.PanelDragDropTarget
	{
		//グループ名
		public String GroupName
		{
			get;
			set;
		}

		public Boolean IsAllowDropFix 
		{
			set;
			get;
		}
		
		public PanelDragDropTargetExtend()
		{
			this.ItemDragStarting += PanelDragDropTargetExtend_ItemDragStarting;
			this.MouseEnter += PanelDragDropTargetExtend_MouseEnter;
		}

		void PanelDragDropTargetExtend_MouseEnter(object sender, MouseEventArgs e)
		{
			//固定じゃないならドラッグ状態によるドロップ可能状態の解除を行う
			if (!IsAllowDropFix)
			{
				this.AllowDrop = DragDropManager.GetIsAllowDrop(GroupName);
			}
		}

		

		void PanelDragDropTargetExtend_ItemDragStarting(object sender, ItemDragEventArgs e)
		{
			DragDropManager.CurrentGroupName = GroupName;
			//固定じゃないなら他部品が固定状態でない限り可能状態に書きかえる
			if (!IsAllowDropFix)
			{
				this.AllowDrop = true;
			}
		}
	}


}
