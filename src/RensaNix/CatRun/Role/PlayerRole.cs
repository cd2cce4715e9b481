/*
 * Pairs the player's role state with a settable class id. Load returns whatever the archive data's
 * ToPlayerRole builds.
 */
using RensaNix.CatRun.Data;

namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// 玩家这一局的角色: 职业和角色状态
    /// </summary>
    public class PlayerRole
    {
        public PlayerRole(RoleState roleState)
        {
            RoleState = roleState;
        }

        public RoleState RoleState { get; }

        public int ClassId { get; set; }

        /// <summary>
        /// 由存档建出角色
        /// </summary>
        public static PlayerRole Load(ArchiveRoleData data)
        {
            return data.ToPlayerRole();
        }
    }
}
