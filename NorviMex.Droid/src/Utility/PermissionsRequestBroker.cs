/*
 * Queues runtime permission requests and hands each requester a Task that completes when the
 * result is posted. RequestPermissionsAsync stores a request with its own request code and sends a
 * local broadcast with no data. The receiving component calls DequeuePermissionsRequest to learn
 * which permissions and code to ask Android for. It then passes the results and that code to
 * PostPermissionsRequestResult, which completes the matching task and drops the request. A request
 * stays in the list from RequestPermissionsAsync until its result is posted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using System.Threading.Tasks;

namespace NorviMex.Droid.Utility
{
    /// <summary>
    /// Helper class used to hanlde permission requests results from Android runtime.
    /// Since not all the components can intercept the permission results (e.g. BLE service,
    /// background operations, etc) we need to control it and send notifications back
    /// to the owner of the permission request by using local notifications.
    /// </summary>
    public class PermissionsRequestBroker
    {
        public const string PermissionsRequestedBroadcastAction = "NorviMex.Actions.PermissionsRequested";

        private LocalBroadcastManager broadcastManager;
        private List<PermissionsRequest> permissionsRequests;

        /// <summary>
        /// Counts requests already handed out by DequeuePermissionsRequest too, since they stay
        /// listed until a result is posted.
        /// </summary>
        public bool HasPendingRequests => permissionsRequests.Any();

        public PermissionsRequestBroker(Context owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }

            permissionsRequests = new List<PermissionsRequest>();
            broadcastManager = LocalBroadcastManager.GetInstance(owner);
        }

        public Task<IEnumerable<Permission>> RequestPermissionsAsync(IEnumerable<string> requestedPermissions)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                // Runtime permission requests exist only from API 23, so calling this on older
                // versions throws.
                throw new InvalidOperationException("Permissions should not be requested on sdk versions lower than 23");
            }

            if (requestedPermissions == null || !requestedPermissions.Any())
            {
                // An empty sequence is rejected with the same exception as null.
                throw new ArgumentNullException(nameof(requestedPermissions));
            }

            var newRequest = new PermissionsRequest(requestedPermissions);
            permissionsRequests.Add(newRequest);

            // The broadcast carries no request data; the receiver must call
            // DequeuePermissionsRequest to get it.
            var broadcastIntent = new Intent(PermissionsRequestedBroadcastAction);
            broadcastManager.SendBroadcast(broadcastIntent);

            return newRequest.RequestTask;
        }

        /// <summary>
        /// Returns the oldest request without removing it, so repeated calls before a result is
        /// posted return the same request.
        /// </summary>
        public PermissionRequestInformation DequeuePermissionsRequest()
        {
            if (!permissionsRequests.Any())
            {
                throw new InvalidOperationException("Cannot dequeue any more permission requests");
            }

            var request = permissionsRequests.ElementAt(0);

            return new PermissionRequestInformation(request.RequestedPermissions, request.PermissionRequestCode);
        }

        public bool PostPermissionsRequestResult(IEnumerable<Permission> results, int requestCode)
        {
            if (results == null)
            {
                throw new ArgumentNullException(nameof(results));
            }

            // Requests are matched by code; an unknown code returns false so the caller can tell
            // the result was not for this broker.
            var pendingRequest = permissionsRequests.FirstOrDefault(request => request.PermissionRequestCode == requestCode);
            if (pendingRequest == null)
            {
                return false;
            }

            // A count mismatch throws before anything changes, so the request stays pending.
            if (results.Count() != pendingRequest.RequestedPermissions.Count())
            {
                throw new InvalidOperationException("Not all requested permissions have a result");
            }

            pendingRequest.PostPermissionsResult(results);
            // Removed only after its task is completed, so HasPendingRequests turns false once the
            // last result is posted.
            permissionsRequests.Remove(pendingRequest);

            return true;
        }

        private class PermissionsRequest
        {
            /// <summary>
            /// Static, so codes are unique across all brokers in the process: the first request
            /// gets 40120, the next 40121.
            /// </summary>
            private static int PermissionRequestsCounter = 40120;

            private TaskCompletionSource<IEnumerable<Permission>> permissionsRequestTCS;
            private bool requestResolved;

            public int PermissionRequestCode { get; private set; }

            public Task<IEnumerable<Permission>> RequestTask => permissionsRequestTCS.Task;

            public IEnumerable<string> RequestedPermissions { get; private set; }

            public PermissionsRequest(IEnumerable<string> requestedPermissions)
            {
                if (requestedPermissions == null || !requestedPermissions.Any())
                {
                    throw new ArgumentNullException(nameof(requestedPermissions));
                }

                permissionsRequestTCS = new TaskCompletionSource<IEnumerable<Permission>>();
                // Copied into a list so the stored permissions and their count cannot change if
                // the caller's sequence does.
                RequestedPermissions = requestedPermissions.ToList().AsEnumerable();
                PermissionRequestCode = PermissionRequestsCounter++;
            }

            public void PostPermissionsResult(IEnumerable<Permission> permissionResults)
            {
                // A second result for an already resolved request is ignored instead of completing
                // the task twice.
                if (requestResolved)
                {
                    return;
                }

                if (permissionResults == null)
                {
                    throw new ArgumentNullException(nameof(permissionResults));
                }

                if (permissionResults.Count() != RequestedPermissions.Count())
                {
                    throw new InvalidOperationException("Not all requested permissions have a result");
                }

                permissionsRequestTCS.SetResult(permissionResults);
                requestResolved = true;
            }
        }

        /// <summary>
        /// Snapshot handed to the component that asks Android; RequestCode must come back unchanged
        /// through PostPermissionsRequestResult.
        /// </summary>
        public class PermissionRequestInformation
        {
            public IEnumerable<string> RequestedPermissions { get; private set; }
            public int RequestCode { get; private set; }

            public PermissionRequestInformation(IEnumerable<string> requestedPermissions, int requestCode)
            {
                if (requestedPermissions == null)
                {
                    throw new ArgumentNullException(nameof(requestedPermissions));
                }

                RequestedPermissions = requestedPermissions;
                RequestCode = requestCode;
            }
        }
    }
}
