using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// 画面部品の権限制御（デザイナで部品ごとに操作カテゴリ名と管理対象かを付ける拡張プロバイダ）。
    /// 管理対象の部品は、ログオンユーザがそのカテゴリを許可されていなければ使用不可になる。
    /// </summary>
    [ProvideProperty("CommandCategoryName", typeof(object))]
    [ProvideProperty("IsManageTarget", typeof(object))]
    public class UIPermissionController : Component, IExtenderProvider
    {
        private readonly Dictionary<object, string> _categories = new Dictionary<object, string>();
        private readonly Dictionary<object, bool> _manageTargets = new Dictionary<object, bool>();

        public UIPermissionController()
        {
        }

        public UIPermissionController(IContainer container)
        {
            container.Add(this);
        }

        public bool CanExtend(object extendee)
        {
            return extendee is Control || extendee is ToolStripItem;
        }

        public string GetCommandCategoryName(object target)
        {
            string category;
            return _categories.TryGetValue(target, out category) ? category : string.Empty;
        }

        public void SetCommandCategoryName(object target, string category)
        {
            _categories[target] = category;
            Apply(target);
        }

        public bool GetIsManageTarget(object target)
        {
            bool manage;
            return _manageTargets.TryGetValue(target, out manage) && manage;
        }

        public void SetIsManageTarget(object target, bool manage)
        {
            _manageTargets[target] = manage;
            Apply(target);
        }

        private void Apply(object target)
        {
            string category = GetCommandCategoryName(target);
            if (!GetIsManageTarget(target) || string.IsNullOrEmpty(category))
            {
                return;
            }
            bool enabled = PermissionController.Instance.QueryCommandCategory(category);
            if (target is Control control)
            {
                control.Enabled = enabled;
            }
            else if (target is ToolStripItem item)
            {
                item.Enabled = enabled;
            }
        }
    }
}
