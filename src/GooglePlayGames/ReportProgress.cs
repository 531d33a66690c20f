/*
 * Delegate that reports progress for an id and takes a success callback.
 */
using System;

namespace GooglePlayGames
{
	 internal delegate void ReportProgress (string id, double progress,
	                                        Action<bool> callback);
}
