/*
 * Delegate that reports progress for an id and answers through a bool callback.
 */
using System;

namespace GooglePlayGames
{
    using UnityEngine;

    internal delegate void ReportProgress(string id, double progress,
                                        Action<bool> callback);
}
