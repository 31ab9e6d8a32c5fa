/*
 * Holds the fields of the nested enumerator eg, including references to a MovableUnit, a
 * MyPlayerUnit and the owning Scene_Game.
 */
using DarkTonic.MasterAudio;
using NGUI_Lists;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
    private sealed partial class eg : IEnumerator<object>, IDisposable, IEnumerator
    {
        internal int jbo;

        internal MovableUnit jbp;

        internal MyPlayerUnit jbq;

        internal int jbr;

        internal object jbs;

        internal Scene_Game jbt;

        public eg()
        {
        }

        /// <summary>
        /// Both the generic and the non-generic Current return the same jbs field.
        /// </summary>
        object IEnumerator<object>.Current
        {
            [DebuggerHidden]
            get
            {
                return this.jbs;
            }
        }

        object IEnumerator.Current
        {
            [DebuggerHidden]
            get
            {
                return this.jbs;
            }
        }
    }
}
