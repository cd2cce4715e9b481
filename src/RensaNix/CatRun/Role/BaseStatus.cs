/*
 * Base for role statuses: Install binds the role and runs the subclass hook, Uninstall runs the
 * removal hook. Round is a public counter this class never reads.
 */
namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// 抽象类，状态基类，用于定义状态对象的基本行为和特性。
    /// </summary>
    public abstract class BaseStatus
    {
        /// <summary>
        /// 轮次值
        /// </summary>
        public int Round;
        
        protected RoleEntity Role;

        /// <summary>
        /// 获取状态名枚举值。
        /// </summary>                   
        public abstract StatusName StatusName { get; }

        /// <summary>
        /// 安装状态
        /// </summary>
        /// <param name="role">角色</param>
        public void Install(RoleEntity role)
        {
            // Assigned before OnInstall so subclasses can use Role inside it.
            Role = role;
            OnInstall();
        }
        /// <summary>
        /// 状态安装时的具体行为，由子类实现。
        /// 默认情况下没有具体的行为逻辑。
        /// </summary>
        protected virtual void OnInstall()
        {
            
        }

        /// <summary>
        /// 卸载状态
        /// </summary>
        public void Uninstall()
        {
            // Role is not cleared, so OnUninstall can still reach it.
            OnUninstall();
        }

        /// <summary>
        /// 状态卸载时的具体行为，由子类实现。
        /// 默认情况下没有具体的行为逻辑。
        /// </summary>
        protected virtual void OnUninstall()
        {
            
        }
    }
}
