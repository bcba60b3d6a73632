/*
 * Base for effect editor controls, fixing the edited type to EffectBase; it loads data by
 * type-checked assignment and lets the effect reflect its own edits before the base commit.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Effect
{
    public class EffectControlBase:EditableControlBase<questnotesWebSite.Effect.EffectBase>
    {
        /// <summary>
        /// ・作成。
		/// 渡されたオブジェクトから、コントロールのデータを作成・表示する<br />
		/// 渡された型が不正な場合はnullを代入
        /// </summary>
        /// <param name="data">コントロールのデータ</param>
        public override void SetData(object data)
        {
            // With the as-cast, a wrong type or a null argument sets EditableData to null without
            // throwing.
            questnotesWebSite.Effect.EffectBase effect = data as questnotesWebSite.Effect.EffectBase;
            EditableData = effect;
        }

        /// <summary>
        /// ・編集したデータをコミットする。
        /// </summary>
        public override void Commit()
        {
            // The effect's DataReflect must run before base.Commit, so that whatever it writes is
            // already in place when the commit runs; after SetData was given a wrong type, the
            // preview is null and this line throws.
            EditableDataPreview.DataReflect();
            base.Commit();
        }
    }
}
