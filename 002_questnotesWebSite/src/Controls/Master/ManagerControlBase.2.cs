using System.Windows.Controls;

namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// Closes the generic base over the service Skill, Item and CharacterBase types.
    /// </summary>
    public class SkillManagerControlBase : ManagerControlBase<ServiceReference1.Skill>
    {

    }

    public class ItemManagerControlBase : ManagerControlBase<ServiceReference1.Item>
    {

    }

    public class CharacterManagerControlBase : ManagerControlBase<ServiceReference1.CharacterBase>
    {




    }


}
