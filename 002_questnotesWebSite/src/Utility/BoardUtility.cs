/*
 * Static helpers for a grid board whose tiles and pieces are held in UserDataManager: deleting
 * pieces, computing knock-back points, sending navigation requests, and spatial queries. CanMove
 * is the basic cell test: null for a cell past the board size or with no tile, false when an
 * object that cannot be moved over stands there, and true otherwise. GetNeighbors builds on
 * CanMove, and both GetNearestAvailablePoint and GetShortestPath walk the board breadth-first
 * through GetNeighbors. Server calls are queued through AsyncUtility.InvokeByWorker after the
 * local state has been changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using questnotesWebSite.Manager;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Data;
using questnotesWebSite.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.CommandControl;

namespace questnotesWebSite.Utility
{
    public static class BoardUtility
    {
        /// <summary>
        /// GetNeighbors compares this value by equality. Any adds no passability check, Tip
        /// requires only that a tile exists (CanMove not null), and any other value requires
        /// CanMove to be true.
        /// </summary>
        [Flags]
        public enum AcceptableNeighbors
        {
            Any = 0,
            Tip = 1,
            NoObject = 2,
        }

        /// <summary>
        /// GetOriginalBoardId cuts a board id at the first occurrence of this prefix.
        /// </summary>
        public const string IsNavigatedPrefix = "@";
        /// <summary>
        /// Navigate puts this in front of the destination sent to the server when the waiting
        /// window is shown with its cancel button.
        /// </summary>
        public const string IsAllowCancelPrefix = "%";

        #region - - - - - Object - - - - -

        /// <summary>
        /// Picks the first NonPlayer or Object control, matched by private id when one is given and
        /// by location otherwise. Other object types are never deleted here, and nothing happens
        /// when no control matches.
        /// </summary>
        public static void DeleteObject(Point location, string privateId)
        {
            BoardObjectControl deletingObject;
            if (!string.IsNullOrEmpty(privateId))
            {
                deletingObject = UserDataManager.ObjectDataControlList.Where(p => p.PrivateId == privateId && (p.ObjectData.ObjectType == ObjectType.NonPlayer || p.ObjectData.ObjectType == ObjectType.Object)).FirstOrDefault();
            }
            else
            {
                deletingObject = UserDataManager.ObjectDataControlList.Where(p => p.Location == location && (p.ObjectData.ObjectType == ObjectType.NonPlayer || p.ObjectData.ObjectType == ObjectType.Object)).FirstOrDefault();
            }

            if (deletingObject != null)
            {
                var objectData = deletingObject.ObjectData.DetailData as Character;

                // The piece is removed from the map before the server delete is queued on the
                // worker, so the board updates without waiting for the call.
                MainPage.GetMainViewControl().mapContainer1.map1.DeleteObject(objectData.Id);

                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.BoardDeleteCharacterAsync(UserDataManager.UserToken, objectData.Id);
                });
            }
        }

        public static void DeleteMockObject(string privateId)
        {
            // The create command is removed from BoardData and from autocomplete, so the piece
            // is not recreated from the saved list, whether or not a mock piece shows it.
            CreateObjectCommand command = UserDataManager.BoardData.ObjectList.Where(p => p.PrivateId == privateId).FirstOrDefault();
            if (command != null)
            {
                UserDataManager.BoardData.ObjectList.Remove(command);
                AutoCompleteManager.Delete(command, AutoCompleteType.Board);
            }

            // The mock control filter accepts Character or Object types, unlike DeleteObject,
            // which accepts NonPlayer or Object.
            BoardObjectControl deletingObject = UserDataManager.MockObjectDataControlList.Where(p => p.PrivateId == privateId && (p.ObjectData.ObjectType == ObjectType.Character || p.ObjectData.ObjectType == ObjectType.Object)).FirstOrDefault();
            if (deletingObject != null)
            {
                MainPage.GetMainViewControl().mapContainer1.map1.DeleteMockObject(deletingObject.PrivateId);
            }
        }

        /// <summary>
        /// Moves the user count cells away from the target along each axis on which they differ.
        /// For example, user (5,3), target (4,3) and count 2 give diffX 1 and diffY 0, so the
        /// result is (7,3). User (2,2), target (3,4) and count 1 give (1,1). Returns null when
        /// either board object is not found. The result is not checked against the board.
        /// </summary>
        public static Nullable<Point> GetKnockBackPoint(string characterId, string targetCharacterId, int count)
        {
            var target = UserDataManager.GetBoardObject(targetCharacterId);
            var user = UserDataManager.GetBoardObject(characterId);

            if (user != null && target != null)
            {
                var diffX = (int)(user.Location.X - target.Location.X);
                var diffY = (int)(user.Location.Y - target.Location.Y);

                var knockedX = (int)user.Location.X;
                var knockedY = (int)user.Location.Y;

                if (diffX != 0)
                {
                    // diffX / Math.Abs(diffX) is integer division of equal magnitudes, so it
                    // yields exactly -1 or 1.
                    knockedX += diffX / Math.Abs(diffX) * count;
                }

                if (diffY != 0)
                {
                    knockedY += diffY / Math.Abs(diffY) * count;
                }

                return new Point(knockedX, knockedY);
            }

            return null;
        }

        #endregion

        #region - - - - - Navigate - - - - -

        /// <summary>
        /// Navigation depends only on UI state: the navigate button in the utility menu must be
        /// both visible and enabled.
        /// </summary>
        private static bool CanNavigate()
        {
            if (MainPage.GetMainViewControl().utilityButtonMenu.buttonNavigate.Visibility == Visibility.Visible
                && MainPage.GetMainViewControl().utilityButtonMenu.buttonNavigate.IsEnabled)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A user request always allows cancelling and passes -1 for both coordinates. Otherwise a
        /// system message is added to the chat window.
        /// </summary>
        public static void NavigateByUser(string value)
        {
            if (CanNavigate())
            {
                Navigate(value, true, -1, -1);
            }
            else
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "現在は移動できません。", Enums.SystemColors.System, null);
            }
        }

        /// <summary>
        /// Wraps the arguments in a NavigateCommand and invokes it. The coordinates are stored as
        /// strings, so the -1 defaults become "-1".
        /// </summary>
        public static void NavigateWithCommand(string value, bool isAllowCancel = true, int x = -1, int y = -1, bool isResetWindow = true, bool isResetControl = true, bool isResetBackground = true, bool isResetSound = true)
        {
            new NavigateCommand()
                {
                    Destination = value,
                    ResetsBackground = isResetBackground,
                    ResetsSound = isResetSound,
                    ResetsWindow = isResetWindow,
                    LocationX = x.ToString(),
                    LocationY = y.ToString(),
                    ResetsControl = isResetControl,
                }
            .Invoke();
        }

        /// <summary>
        /// Records the request on the player character and disables the board. It refreshes the
        /// user's own piece, may show the waiting window, and then sends the request to the server
        /// on a worker.
        /// </summary>
        public static void Navigate(string value, bool isAllowCancel, int x = -1, int y = -1)
        {
            UserDataManager.UsingCharacter.PlayerCharacter.NavigateRequest = value;
            MainPage.GetMainViewControl().IsEnableBoard = false;

            // 移動リクエストを出したんすー、みたいなのを出す
            if (GetUsingCharacterBoardObject() != null)
            {
                GetUsingCharacterBoardObject().Refresh(true);
            }

            // The waiting window appears only when the character has a party and the number of its
            // characters with IsPartyMember false is not exactly one. For example, a party with
            // exactly one such character skips the window and only sends the request.
            if (UserDataManager.UsingCharacter.Party != null
                && UserDataManager.UsingCharacter.Party.Character.Where(p => !p.IsPartyMember).Count() != 1)
            {
                MainPage.GetMainViewControl().IsEnableBoard = false;

                if (isAllowCancel)
                {
                    // Only the value sent to the server gets the prefix. NavigateRequest was
                    // assigned earlier and keeps the plain destination.
                    value = IsAllowCancelPrefix + value;
                    MainPage.GetMainViewControl().NavigationWaitngWindow.VisibleCancel = Visibility.Visible;
                }
                else
                {
                    MainPage.GetMainViewControl().NavigationWaitngWindow.VisibleCancel = Visibility.Collapsed;
                }

                WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().NavigationWaitngWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
            }

            AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.CharacterNavigateRequestAsync(UserDataManager.UserToken, value, x, y);
            });
        }

        public static string GetOriginalBoardId(string actualBoardId)
        {
            if (actualBoardId.Contains(IsNavigatedPrefix))
            {
                return actualBoardId.Remove(actualBoardId.IndexOf(IsNavigatedPrefix));
            }
            else return actualBoardId;
        }

        #endregion

        #region - - - - - Others - - - - -

        /// <summary>
        /// 二つの座標が互いに隣接しているかどうか
        /// </summary>
        /// <param name="point"></param>
        /// <param name="targetPoint"></param>
        /// <returns></returns>
        public static bool IsNext(Point point, Point targetPoint)
        {
            // This is a Chebyshev distance test, so the same point also counts as adjacent. The
            // int casts truncate, so a difference of 1.5 still passes.
            if ((int)Math.Abs(targetPoint.X - point.X) <= 1 && (int)Math.Abs(targetPoint.Y - point.Y) <= 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Scans every control at exactly this X and Y and returns true at the first one that
        /// qualifies. An empty cell gives false.
        /// </summary>
        public static bool IsCharacterExist(Point point)
        {
            var chars = UserDataManager.ObjectDataControlList.Where(p => p.Location.X == point.X && p.Location.Y == point.Y);
            foreach (var ch in chars)
            {
                // Only Player, Character, None and Object types count. Among those, only visible
                // characters that are not knocked out occupy the cell.
                if (!(ch.ObjectType == ObjectType.Player || ch.ObjectType == ObjectType.Character || ch.ObjectType == ObjectType.None || ch.ObjectType == ObjectType.Object))
                {
                    continue;
                }

                // A control whose details are not a Character never occupies the cell, even when
                // its type is Object.
                var detailData = ch.ObjectData.DetailData as Character;
                if (detailData == null)
                {
                    continue;
                }

                if (!detailData.IsKnockedOut() && detailData.IsVisible)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// [true]空いてる、[false]空いていない、[null]通行不可能
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public static bool? CanMove(Point location)
        {
            // Only the upper bounds are compared here. A negative coordinate is left to the tile
            // lookup below, which gives null when no tile lies there.
            if (location.X >= UserDataManager.BoardData.Size.X || location.Y >= UserDataManager.BoardData.Size.Y)
            {
                return null;
            }

            // A cell with no tile is impassable, which is different from an occupied cell.
            TipData tip = UserDataManager.BoardData.TipDataList.Where(p => p.Location == location).FirstOrDefault();
            if (tip == null)
            {
                return null;
            }

            var hs = UserDataManager.ObjectDataControlList.Where(p => p.Location.X == location.X && p.Location.Y == location.Y);
            // One object without CanMoveOver is enough to make the cell occupied. A cell with no
            // objects, or only passable ones, gives true.
            foreach (var pd in hs)
            {
                if (pd.CanMoveOver) continue;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts logged-in controls whose details are a Character. Two or more give true.
        /// </summary>
        public static bool HasOtherPlayer()
        {
            var playerList = UserDataManager.ObjectDataControlList.Where(p => p.ObjectData.DetailData is Character);
            var count = playerList.Where(p => p.IsLogin).Count();
            return count >= 2;
        }

        /// <summary>
        /// Uses the first control at the point that has a non-empty enter event id. Returns null
        /// when there is none.
        /// </summary>
        public static EventInvoker GetEnterEventInvoker(Point point)
        {
            var enterPlayer = UserDataManager.ObjectDataControlList.Where(p => p.Location == point && !string.IsNullOrEmpty(p.ObjectData.EnterEventId)).FirstOrDefault();
            if (enterPlayer != null)
            {
                return new EventInvoker(enterPlayer.ObjectData.EnterEventId);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Takes the first control at the point whatever its type. Returns null when none is there
        /// or when its details are not a Character.
        /// </summary>
        public static Character GetCharacterFromPoint(Point point)
        {
            var target = UserDataManager.ObjectDataControlList.Where(p => p.Location == point).FirstOrDefault();
            if (target != null)
            {
                return target.ObjectData.DetailData as Character;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ポイントから最も近くあいている場所を探す
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Point? GetNearestAvailablePoint(Point point, bool isAllowStack, int maxDepth = 50)
        {
            // A breadth-first search outward from point. depth counts dequeued cells rather than
            // rings, so maxDepth 50 expands at most 51 cells. Neighbors come unfiltered (Any) and
            // are shuffled, so the choice between equally near free cells is random.
            Queue<Point> queue = new Queue<Point>();
            HashSet<Point> visited = new HashSet<Point>();

            queue.Enqueue(point);

            for (int depth = 0; depth <= maxDepth && queue.Count > 0; depth++)
            {
                var current = queue.Dequeue();

                var neighbors = GetNeighbors(current, AcceptableNeighbors.Any);
                CollectionUtility.Shuffle(neighbors);

                if (depth == 0)
                {
                    // The start is inserted after the shuffle, so it is always tested first. A
                    // free start cell is returned as is.
                    neighbors.Insert(0, point);
                }

                foreach (Point neighbor in neighbors)
                {
                    if (visited.Contains(neighbor))
                    {
                        continue;
                    }

                    // Matches any control at the cell except items and tip objects. Only used when
                    // isAllowStack is false.
                    var isCharacterExists = UserDataManager.ObjectDataControlList.Where(p => p.Location.X == neighbor.X && p.Location.Y == neighbor.Y && p.ObjectType != ObjectType.Item && p.ObjectType != ObjectType.TipObject).FirstOrDefault();

                    if (CanMove(neighbor) == true)
                    {
                        // With isAllowStack true any movable tile is accepted. With it false the
                        // tile must also hold no object other than items or tip objects.
                        if (isAllowStack || isCharacterExists == null)
                        {
                            return neighbor;
                        }
                    }

                    // Cells that fail the test are still enqueued, so the search spreads through
                    // occupied cells, blocked cells and off-board orthogonal cells.
                    queue.Enqueue(neighbor);
                    visited.Add(neighbor);
                }
            }

            return null;
        }

        public static BoardObjectControl GetUsingCharacterBoardObject()
        {
            return UserDataManager.ObjectDataControlList.Where(p => p.ObjectData.Id == UserDataManager.UsingCharacter.Id).FirstOrDefault();
        }

        /// <summary>
        /// A breadth-first search that records each cell's parent when it is first discovered.
        /// Passing through objects uses Tip, where any tiled cell counts, and otherwise NoObject is
        /// used, where CanMove must be true. The goal is exempt from that filter, so an occupied
        /// goal can still be reached. The result excludes start and ends with goal. It is empty
        /// when the goal cannot be reached or equals start.
        /// </summary>
        public static List<Point> GetShortestPath(Point start, Point goal, bool passThroughObjects = false)
        {
            Queue<Point> queue = new Queue<Point>();
            Dictionary<Point, Point> parent = new Dictionary<Point, Point>();

            // Create the queue.
            queue.Enqueue(start);

            // Look for a path to the goal.
            while (queue.Count > 0)
            {
                // Get the next node.
                Point point = queue.Dequeue();
                // The goal's parent was already set when it was enqueued, so the search can stop
                // as soon as the goal is dequeued.
                if (point.Equals(goal)) break;

                // Get its neighbors.
                List<Point> neighbors = BoardUtility.GetNeighbors(
                    point, passThroughObjects ? BoardUtility.AcceptableNeighbors.Tip : BoardUtility.AcceptableNeighbors.NoObject, goal);

                // Sort by distance so we will build a
                // minimum spanning path.
                neighbors.Sort(delegate(Point left, Point right)
                {
                    // The sort key is the Manhattan distance from the current cell, so orthogonal
                    // neighbors (1) are enqueued before diagonal ones (2).
                    return
                    (int)(Math.Abs(left.X - point.X) +
                        Math.Abs(left.Y - point.Y)) -
                        (int)(Math.Abs(right.X - point.X) +
                        Math.Abs(right.Y - point.Y));
                });

                // Add the neighbors to the queue.
                foreach (Point neighbor in neighbors)
                {
                    // The first discovery wins, and start is never given a parent, so the walk
                    // back below ends at start.
                    if (!parent.ContainsKey(neighbor) && !neighbor.Equals(start))
                    {
                        parent[neighbor] = point;
                        queue.Enqueue(neighbor);
                    }
                }
            }

            List<Point> path = new List<Point>();
            // See if we reached the goal.
            if (parent.ContainsKey(goal))
            {
                // Build the path.
                Point point = goal;
                // With start (0,0), goal (2,0) and an open row, the parents are (2,0)→(1,0) and
                // (1,0)→(0,0). Collecting and reversing gives [(1,0),(2,0)].
                while (!point.Equals(start))
                {
                    path.Add(point);
                    point = parent[point];
                }
                path.Reverse();
            }

            return path;
        }

        /// <summary>
        /// Returns up to eight surrounding cells and never the point itself. Under Tip or NoObject,
        /// a cell failing the passability test is dropped unless it equals exception. Under every
        /// mode, including Any, a diagonal cell is dropped unless both orthogonal cells it passes
        /// are CanMove true. For example, stepping from (1,1) to (2,2) needs (2,1) and (1,2) free.
        /// The exception does not lift this corner rule.
        /// </summary>
        public static List<Point> GetNeighbors(Point point, AcceptableNeighbors acceptableNeighbors, Nullable<Point> exception = null)
        {
            List<Point> neighbors = new List<Point>();

            for (int x = -1; x <= 1; x++)
            {
                for (int y = -1; y <= 1; y++)
                {
                    var neighbor = new Point(point.X + x, point.Y + y);
                    if (neighbor.Equals(point)
                        || (acceptableNeighbors != AcceptableNeighbors.Any
                         && !(acceptableNeighbors == AcceptableNeighbors.Tip ? CanMove(neighbor) != null : CanMove(neighbor) == true) && !neighbor.Equals(exception))
                         || (x != 0 && y != 0) && (CanMove(new Point(neighbor.X, point.Y)) != true || CanMove(new Point(point.X, neighbor.Y)) != true)
                        )
                    {
                        continue;
                    }

                    neighbors.Add(neighbor);
                }
            }

            return neighbors;
        }


        /// <summary>
        /// 座標上での距離を取得する
        /// </summary>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <returns></returns>
        public static int GetDistance(Character c1, Character c2)
        {
            // This is a Chebyshev distance, where a diagonal step counts as one. For example,
            // (0,0) and (3,1) give 3.
            var dx = c1.LocationX - c2.LocationX;
            var dy = c1.LocationY - c2.LocationY;
            return Math.Max(Math.Abs(dx), Math.Abs(dy));
        }

        #endregion

    }
}
