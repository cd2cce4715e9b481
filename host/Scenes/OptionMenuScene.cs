/*
 * The option menu's objects in the "Main" scene (MainScene.Build calls this): its manager, which
 * Escape and the battle's menu button toggle, its form manager and the option menu form,
 * inactive until opened, whose Resume button toggles it closed.
 */
using System.Collections.Generic;
using RensaNix.CatRun.OptionMenu;
using RensaNix.CatRun.OptionMenu.UI;
using UnityEngine;
using static RensaNix.CatRun.Host.SceneParts;

namespace RensaNix.CatRun.Host
{
    public static class OptionMenuScene
    {
        public static void Build()
        {
            var root = new GameObject("OptionMenu");
            var manager = root.AddComponent<OptionMenuManager>();
            var formManager = root.AddComponent<OptionMenuUIFormManager>();
            var form = Form<OptionMenuUIForm>(root, OptionMenuConsts.OptionMenuUIFormName.OptionMenu, "Options");
            Set(form, "_formName", OptionMenuConsts.OptionMenuUIFormName.OptionMenu);
            Button(form.gameObject, "ButtonResume", "Resume", manager.ToggleOptions);
            Set(formManager, "_uiForms", new List<OptionMenuUIForm> { form });
        }
    }
}
