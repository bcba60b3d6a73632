/*
 * Extends a duplex WCF client for the quest game with worker-based calls, constructors, cookie
 * access and completion events. SendMessage and the two return methods each build a new worker,
 * fill its fields and pass its Run method to AsyncUtility.InvokeByWorker. Before doing so, the
 * return methods reset shared state in UserDataManager, CharacterUtility and the main view, and
 * they open a loading window whose id the worker keeps. Constructors that are not given a callback
 * create a QuestNotesServiceClientCallback, wrap it in an InstanceContext, and then mark the
 * client and initialize the callback with it. The events only forward add and remove to private
 * delegate fields.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using QuestNotesCommon.Message;

namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : DuplexClientBase<IQuestNotesService>, IQuestNotesService {

        /// <summary>
        /// A plain pass-through to the isAbortingByClient field; setting it does no check, raises
        /// nothing and starts no call.
        /// </summary>
        public bool IsAbortingByClient {
            get { return isAbortingByClient; }
            set { isAbortingByClient = value; }
        }

        /// <summary>
        /// Each call builds its own worker, so concurrent sends never share message state. canSaveMessage
        /// is passed through to AsyncUtility unchanged.
        /// </summary>
        public void SendMessage(MessageBase message, bool canSaveMessage = false) {
            var worker = new SendMessageWorker();
            worker.message = message;
            // Run is passed as a delegate, so the message goes out when AsyncUtility runs the
            // worker, not during this call.
            AsyncUtility.InvokeByWorker(worker.Run, canSaveMessage);
        }

        /// <summary>
        /// Leaves the party and clears the scenario list and character before the worker starts, so
        /// the server round trip never runs against stale party or scenario state. A scenario with
        /// unsaved edits stays until the next scenario's loader has asked to save it.
        /// </summary>
        public void CharacterReturnHomePointAsyncExtend() {
            var worker = new ReturnHomePointWorker();
            MainPage.GetMainViewControl().CommunityWindow.partyControl.LeaveParty();
            UserDataManager.CharacterScenarioList.Clear();
            // The scenario is captured before ResetCharacter so that it can be put back when the
            // master menu reports edits; otherwise whatever ResetCharacter leaves in ScenarioData
            // stays.
            var scenarioData = UserDataManager.ScenarioData;
            CharacterUtility.ResetCharacter();
            if (MainPage.GetMainViewControl().masterMenu.IsEditted) UserDataManager.ScenarioData = scenarioData;
            // The loading window is opened and its id stored on the worker before the worker is
            // started, so the id is already set when Run executes.
            worker.loadingId = WindowManager.ShowLoadingWindow("Return to Home...");
            AsyncUtility.InvokeByWorker(worker.Run, false);
        }

        /// <summary>
        /// Works like the return-home method, but the party is not left. Because of that, the board
        /// is locked while the return is handled. Scenario data is kept across the reset in the
        /// same way, and the scenario list is cleared only after the reset.
        /// </summary>
        public void CharacterReturnEnterBoardAsyncExtend() {
            var worker = new ReturnEnterBoardWorker();
            var scenarioData = UserDataManager.ScenarioData;
            CharacterUtility.ResetCharacter();
            if (MainPage.GetMainViewControl().masterMenu.IsEditted) UserDataManager.ScenarioData = scenarioData;
            UserDataManager.CharacterScenarioList.Clear();
            // UsingCharacter is read after ResetCharacter, so this sees the character as the reset
            // left it. When a party is still set, the board is disabled and the navigation waiting
            // window is shown in front with its cancel button collapsed, so the wait cannot be
            // dismissed from that window.
            if (UserDataManager.UsingCharacter.Party != null) {
                MainPage.GetMainViewControl().IsEnableBoard = false;
                MainPage.GetMainViewControl().NavigationWaitngWindow.VisibleCancel = Visibility.Collapsed;
                MainPage.GetMainViewControl().NavigationWaitngWindow.Visibility = Visibility.Visible;
                MainPage.GetMainViewControl().NavigationWaitngWindow.BringToFront(true);
            }
            worker.loadingId = WindowManager.ShowLoadingWindow("Return to EnterBoard...");
            AsyncUtility.InvokeByWorker(worker.Run, false);
        }

        /// <summary>
        /// This constructor and the four after it hand a caller-supplied InstanceContext straight
        /// to DuplexClientBase. They leave useGeneratedCallback untouched and never call Initialize
        /// on any callback.
        /// </summary>
        public QuestNotesServiceClient(InstanceContext callbackInstance) : base(callbackInstance) {
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance, string endpointConfigurationName) : base(callbackInstance, endpointConfigurationName) {
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance, string endpointConfigurationName, EndpointAddress remoteAddress) : base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }

        public QuestNotesServiceClient(InstanceContext callbackInstance, Binding binding, EndpointAddress remoteAddress) : base(callbackInstance, binding, remoteAddress) {
        }

        /// <summary>
        /// Creates its own callback object and defers to the private overload, which wires that
        /// callback to this client.
        /// </summary>
        public QuestNotesServiceClient(string endpointConfigurationName) : this(new QuestNotesServiceClientCallback(), endpointConfigurationName) {
        }

        /// <summary>
        /// The chained constructor builds the base client first, so Initialize(this) receives a
        /// fully constructed client. useGeneratedCallback records that the callback was created
        /// here rather than supplied by the caller.
        /// </summary>
        private QuestNotesServiceClient(QuestNotesServiceClientCallback callbackImpl, string endpointConfigurationName) : this(new InstanceContext(callbackImpl), endpointConfigurationName) {
            useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }

        /// <summary>
        /// Same pattern as the endpoint-name overload: a fresh callback is created and wired by the
        /// private constructor below.
        /// </summary>
        public QuestNotesServiceClient(Binding binding, EndpointAddress remoteAddress) : this(new QuestNotesServiceClientCallback(), binding, remoteAddress) {
        }

        private QuestNotesServiceClient(QuestNotesServiceClientCallback callbackImpl, Binding binding, EndpointAddress remoteAddress) : this(new InstanceContext(callbackImpl), binding, remoteAddress) {
            useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }

        /// <summary>
        /// The parameterless form also creates its own callback, relying on DuplexClientBase to
        /// pick the endpoint from configuration.
        /// </summary>
        public QuestNotesServiceClient() : this(new QuestNotesServiceClientCallback()) {
        }

        /// <summary>
        /// The flag and Initialize(this) follow the same order as the other private overloads: the
        /// base client is built first, then the callback is wired.
        /// </summary>
        private QuestNotesServiceClient(QuestNotesServiceClientCallback callbackImpl) : this(new InstanceContext(callbackImpl)) {
            useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }

        /// <summary>
        /// Looks up IHttpCookieContainerManager on the inner channel at each access. The getter
        /// returns null when the binding has no cookie manager, while the setter throws
        /// InvalidOperationException in the same case, so a null from the getter does not mean that
        /// a set will work.
        /// </summary>
        public CookieContainer CookieContainer {
            get {
                IHttpCookieContainerManager httpCookieContainerManager = InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if (httpCookieContainerManager != null) {
                    return httpCookieContainerManager.CookieContainer;
                } else {
                    return null;
                }
            }
            set {
                IHttpCookieContainerManager httpCookieContainerManager = InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if (httpCookieContainerManager != null) {
                    httpCookieContainerManager.CookieContainer = value;
                } else {
                    throw new InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement.");
                }
            }
        }

        /// <summary>
        /// Each completion event uses explicit accessors that combine or remove the handler on its
        /// private delegate field. By delegate rules, removing a handler that was never added
        /// leaves the field unchanged, and adding the same handler twice makes it run twice.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> RegisterCharacterCompleted {
            add { registerCharacterCompleted += value; }
            remove { registerCharacterCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteCharacterCompleted {
            add { deleteCharacterCompleted += value; }
            remove { deleteCharacterCompleted -= value; }
        }

        public event EventHandler<RegisterItemCompletedEventArgs> RegisterItemCompleted {
            add { registerItemCompleted += value; }
            remove { registerItemCompleted -= value; }
        }

        public event EventHandler<RegisterItemSeriesCompletedEventArgs> RegisterItemSeriesCompleted {
            add { registerItemSeriesCompleted += value; }
            remove { registerItemSeriesCompleted -= value; }
        }

        public event EventHandler<RegisterSkillCompletedEventArgs> RegisterSkillCompleted {
            add { registerSkillCompleted += value; }
            remove { registerSkillCompleted -= value; }
        }

        public event EventHandler<RegisterNPCCompletedEventArgs> RegisterNPCCompleted {
            add { registerNPCCompleted += value; }
            remove { registerNPCCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteSkillCompleted {
            add { deleteSkillCompleted += value; }
            remove { deleteSkillCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteNPCCompleted {
            add { deleteNPCCompleted += value; }
            remove { deleteNPCCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteItemCompleted {
            add { deleteItemCompleted += value; }
            remove { deleteItemCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteItemSeriesCompleted {
            add { deleteItemSeriesCompleted += value; }
            remove { deleteItemSeriesCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterQuestStateChangeCompleted {
            add { characterQuestStateChangeCompleted += value; }
            remove { characterQuestStateChangeCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterGetSkillCompleted {
            add { characterGetSkillCompleted += value; }
            remove { characterGetSkillCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterDeleteSkillCompleted {
            add { characterDeleteSkillCompleted += value; }
            remove { characterDeleteSkillCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterSkillLevelUpCompleted {
            add { characterSkillLevelUpCompleted += value; }
            remove { characterSkillLevelUpCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CharacterGetMoneyCompleted {
            add { characterGetMoneyCompleted += value; }
            remove { characterGetMoneyCompleted -= value; }
        }

        public event EventHandler<GetCharacterVariableCompletedEventArgs> GetCharacterVariableCompleted {
            add { getCharacterVariableCompleted += value; }
            remove { getCharacterVariableCompleted -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> SetCharacterVariableCompleted {
            add { setCharacterVariableCompleted += value; }
            remove { setCharacterVariableCompleted -= value; }
        }

        public event EventHandler<GetGlobalVariableCompletedEventArgs> GetGlobalVariableCompleted {
            add { getGlobalVariableCompleted += value; }
            remove { getGlobalVariableCompleted -= value; }
        }
    }
}
