/*
 * Two serializable page states, PLAY and PAUSE, with implicit values 0 and 1.
 */
using System;

[Serializable]
public enum Page
{
    PLAY,
    PAUSE,
}
