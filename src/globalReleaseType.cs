/*
 * Three serializable release kinds with explicit values 0, 1 and 2.
 */
using System;

[Serializable]
public enum globalReleaseType
{
    Master = 0,
    FreeWithAds = 1,
    Development = 2,
}
