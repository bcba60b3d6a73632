/*
 * Implements the query operations of the duplex service client's nested channel, with each service
 * operation split into a Begin/End pair. A Begin method packs its parameters into an object array
 * in parameter order and passes that array, the operation name, the callback and the state to
 * ChannelBase.BeginInvoke, then returns the IAsyncResult. The matching End method hands that
 * IAsyncResult to EndInvoke with an empty array, because none of these operations has out or ref
 * parameters. It then casts the returned object to the operation's result type. Each End call must
 * get the result of the Begin call with the same operation name.
 */
namespace questnotesWebSite.ServiceReference1 {
    public partial class QuestNotesServiceClient : System.ServiceModel.DuplexClientBase<IQuestNotesService>, IQuestNotesService {

        private partial class QuestNotesServiceClientChannel : System.ServiceModel.ClientBase<IQuestNotesService>.ChannelBase<IQuestNotesService>, IQuestNotesService {

            /// <summary>
            /// Starts GetCharacter. The id is the only element of the argument array, and callback
            /// and asyncState pass through to BeginInvoke unchanged.
            /// </summary>
            public System.IAsyncResult BeginGetCharacter(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                // The string "GetCharacter" has to match the operation name in the service
                // contract. The compiler does not check it, so renaming one side alone breaks the
                // call at run time.
                System.IAsyncResult _result = this.BeginInvoke("GetCharacter", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Finishes GetCharacter for an IAsyncResult from BeginGetCharacter. The empty array
            /// means there are no out values to fill. The reply is cast to Character, and a null
            /// reply stays null.
            /// </summary>
            public Character EndGetCharacter(System.IAsyncResult result) {
                object[] _args = new object[0];
                Character _result = ((Character)(this.EndInvoke("GetCharacter", _args, result)));
                return _result;
            }

            /// <summary>
            /// Same one-id layout as BeginGetCharacter, but it targets the GetCharacterBase
            /// operation, whose reply comes back as the lighter CharacterBase type.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterBase(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = this.BeginInvoke("GetCharacterBase", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Pair this only with an IAsyncResult from BeginGetCharacterBase, because EndInvoke is
            /// told the GetCharacterBase name.
            /// </summary>
            public CharacterBase EndGetCharacterBase(System.IAsyncResult result) {
                object[] _args = new object[0];
                CharacterBase _result = ((CharacterBase)(this.EndInvoke("GetCharacterBase", _args, result)));
                return _result;
            }

            /// <summary>
            /// Starts GetPlayerCharacter with the id as its single argument. The reply is read back
            /// by EndGetPlayerCharacter.
            /// </summary>
            public System.IAsyncResult BeginGetPlayerCharacter(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = this.BeginInvoke("GetPlayerCharacter", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Casts the reply to PlayerCharacter rather than Character, so callers get the
            /// player-specific type directly.
            /// </summary>
            public PlayerCharacter EndGetPlayerCharacter(System.IAsyncResult result) {
                object[] _args = new object[0];
                PlayerCharacter _result = ((PlayerCharacter)(this.EndInvoke("GetPlayerCharacter", _args, result)));
                return _result;
            }

            /// <summary>
            /// Looks a character up by name instead of by id. The name travels as the only
            /// argument.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterFromName(string name, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = name;
                System.IAsyncResult _result = this.BeginInvoke("GetCharacterFromName", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the same Character type as the id-based EndGetCharacter, so both lookups can
            /// feed the same callers.
            /// </summary>
            public Character EndGetCharacterFromName(System.IAsyncResult result) {
                object[] _args = new object[0];
                Character _result = ((Character)(this.EndInvoke("GetCharacterFromName", _args, result)));
                return _result;
            }

            /// <summary>
            /// Two-argument form. BeginInvoke maps the array to the operation's parameters by
            /// position, so the order must stay id first and flag second. For example, id "c1" with
            /// some flag gives the array { "c1", flag }.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterWithFlag(string id, GetCharacterDataFlag flag, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = id;
                _args[1] = flag;
                System.IAsyncResult _result = this.BeginInvoke("GetCharacterWithFlag", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Completes GetCharacterWithFlag and returns a Character, like EndGetCharacter.
            /// </summary>
            public Character EndGetCharacterWithFlag(System.IAsyncResult result) {
                object[] _args = new object[0];
                Character _result = ((Character)(this.EndInvoke("GetCharacterWithFlag", _args, result)));
                return _result;
            }

            /// <summary>
            /// Creator queries put the IdentifyToken first and the userId second. EndLogin is the
            /// method here that yields a value of that token type.
            /// </summary>
            public System.IAsyncResult BeginGetCharactersFromCreator(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = userId;
                System.IAsyncResult _result = this.BeginInvoke("GetCharactersFromCreator", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// The reply is cast straight to ObservableCollection&lt;CharacterBase&gt;. If the
            /// object is of any other type, the cast throws InvalidCastException.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<CharacterBase> EndGetCharactersFromCreator(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<CharacterBase> _result = ((System.Collections.ObjectModel.ObservableCollection<CharacterBase>)(this.EndInvoke("GetCharactersFromCreator", _args, result)));
                return _result;
            }

            /// <summary>
            /// Resolves a user name to a user id, sending the name as the only argument.
            /// </summary>
            public System.IAsyncResult BeginGetUserIdFromName(string name, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = name;
                System.IAsyncResult _result = this.BeginInvoke("GetUserIdFromName", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the id as a plain string. It can be passed as the userId argument of the
            /// token-based queries.
            /// </summary>
            public string EndGetUserIdFromName(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(this.EndInvoke("GetUserIdFromName", _args, result)));
                return _result;
            }

            /// <summary>
            /// Uses the same token-then-userId layout as BeginGetCharactersFromCreator, for the
            /// GetScenarioFromUserId operation.
            /// </summary>
            public System.IAsyncResult BeginGetScenarioFromUserId(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = userId;
                System.IAsyncResult _result = this.BeginInvoke("GetScenarioFromUserId", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// The operation name is singular, but the reply is cast to a collection of Scenario
            /// objects.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Scenario> EndGetScenarioFromUserId(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Scenario> _result = ((System.Collections.ObjectModel.ObservableCollection<Scenario>)(this.EndInvoke("GetScenarioFromUserId", _args, result)));
                return _result;
            }

            /// <summary>
            /// Single-scenario lookup by id, with a one-element argument array.
            /// </summary>
            public System.IAsyncResult BeginGetScenario(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = this.BeginInvoke("GetScenario", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Casts the GetScenario reply to one Scenario.
            /// </summary>
            public Scenario EndGetScenario(System.IAsyncResult result) {
                object[] _args = new object[0];
                Scenario _result = ((Scenario)(this.EndInvoke("GetScenario", _args, result)));
                return _result;
            }

            /// <summary>
            /// Single-skill lookup by id.
            /// </summary>
            public System.IAsyncResult BeginGetSkill(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = this.BeginInvoke("GetSkill", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Casts the GetSkill reply to one Skill.
            /// </summary>
            public Skill EndGetSkill(System.IAsyncResult result) {
                object[] _args = new object[0];
                Skill _result = ((Skill)(this.EndInvoke("GetSkill", _args, result)));
                return _result;
            }

            /// <summary>
            /// Batch form. The whole ids collection travels as one argument, so _args has length 1
            /// however many ids it holds. For example, three ids still give { ids }.
            /// </summary>
            public System.IAsyncResult BeginGetSkills(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ids;
                System.IAsyncResult _result = this.BeginInvoke("GetSkills", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the skills as an ObservableCollection&lt;Skill&gt;, the same collection type
            /// that EndGetSkillsFromCreator returns.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Skill> EndGetSkills(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Skill> _result = ((System.Collections.ObjectModel.ObservableCollection<Skill>)(this.EndInvoke("GetSkills", _args, result)));
                return _result;
            }

            /// <summary>
            /// Single character-skill lookup by id. Its reply type is CharacterSkill, not Skill.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterSkill(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = this.BeginInvoke("GetCharacterSkill", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Casts the GetCharacterSkill reply to CharacterSkill.
            /// </summary>
            public CharacterSkill EndGetCharacterSkill(System.IAsyncResult result) {
                object[] _args = new object[0];
                CharacterSkill _result = ((CharacterSkill)(this.EndInvoke("GetCharacterSkill", _args, result)));
                return _result;
            }

            /// <summary>
            /// Batch counterpart of GetCharacterSkill, with the same one-element packing of the ids
            /// collection as BeginGetSkills.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterSkills(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ids;
                System.IAsyncResult _result = this.BeginInvoke("GetCharacterSkills", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the batch reply as an ObservableCollection&lt;CharacterSkill&gt;.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<CharacterSkill> EndGetCharacterSkills(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<CharacterSkill> _result = ((System.Collections.ObjectModel.ObservableCollection<CharacterSkill>)(this.EndInvoke("GetCharacterSkills", _args, result)));
                return _result;
            }

            /// <summary>
            /// Uses the token-and-userId layout again, for items tied to a creator.
            /// </summary>
            public System.IAsyncResult BeginGetItemsFromCreator(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = userId;
                System.IAsyncResult _result = this.BeginInvoke("GetItemsFromCreator", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the creator's items as an ObservableCollection&lt;Item&gt;, the same type
            /// that EndGetItems returns.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Item> EndGetItemsFromCreator(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Item> _result = ((System.Collections.ObjectModel.ObservableCollection<Item>)(this.EndInvoke("GetItemsFromCreator", _args, result)));
                return _result;
            }

            /// <summary>
            /// Same token-and-userId layout, for skills tied to a creator.
            /// </summary>
            public System.IAsyncResult BeginGetSkillsFromCreator(IdentifyToken token, string userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = userId;
                System.IAsyncResult _result = this.BeginInvoke("GetSkillsFromCreator", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the creator's skills as an ObservableCollection&lt;Skill&gt;.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Skill> EndGetSkillsFromCreator(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Skill> _result = ((System.Collections.ObjectModel.ObservableCollection<Skill>)(this.EndInvoke("GetSkillsFromCreator", _args, result)));
                return _result;
            }

            /// <summary>
            /// Single-item lookup by id. Its reply type is Item, as distinct from CharacterItem.
            /// </summary>
            public System.IAsyncResult BeginGetItem(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = this.BeginInvoke("GetItem", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Casts the GetItem reply to one Item.
            /// </summary>
            public Item EndGetItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                Item _result = ((Item)(this.EndInvoke("GetItem", _args, result)));
                return _result;
            }

            /// <summary>
            /// Single character-item lookup by id.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterItem(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = this.BeginInvoke("GetCharacterItem", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Casts the GetCharacterItem reply to CharacterItem.
            /// </summary>
            public CharacterItem EndGetCharacterItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                CharacterItem _result = ((CharacterItem)(this.EndInvoke("GetCharacterItem", _args, result)));
                return _result;
            }

            /// <summary>
            /// Batch form for character items. The ids collection is sent as one argument.
            /// </summary>
            public System.IAsyncResult BeginGetCharacterItems(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ids;
                System.IAsyncResult _result = this.BeginInvoke("GetCharacterItems", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the batch reply as an ObservableCollection&lt;CharacterItem&gt;.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<CharacterItem> EndGetCharacterItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<CharacterItem> _result = ((System.Collections.ObjectModel.ObservableCollection<CharacterItem>)(this.EndInvoke("GetCharacterItems", _args, result)));
                return _result;
            }

            /// <summary>
            /// Batch form for items, packed the same way as BeginGetCharacterItems.
            /// </summary>
            public System.IAsyncResult BeginGetItems(System.Collections.ObjectModel.ObservableCollection<string> ids, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ids;
                System.IAsyncResult _result = this.BeginInvoke("GetItems", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the batch reply as an ObservableCollection&lt;Item&gt;.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Item> EndGetItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Item> _result = ((System.Collections.ObjectModel.ObservableCollection<Item>)(this.EndInvoke("GetItems", _args, result)));
                return _result;
            }

            /// <summary>
            /// Takes a room id rather than a character id.
            /// </summary>
            public System.IAsyncResult BeginGetRoomCharacter(string roomId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = roomId;
                System.IAsyncResult _result = this.BeginInvoke("GetRoomCharacter", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// The reply is cast to a collection of strings, not of Character objects, so it
            /// carries only what those strings hold.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<string> EndGetRoomCharacter(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(this.EndInvoke("GetRoomCharacter", _args, result)));
                return _result;
            }

            /// <summary>
            /// Single party lookup by id.
            /// </summary>
            public System.IAsyncResult BeginGetParty(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = this.BeginInvoke("GetParty", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Casts the GetParty reply to Party.
            /// </summary>
            public Party EndGetParty(System.IAsyncResult result) {
                object[] _args = new object[0];
                Party _result = ((Party)(this.EndInvoke("GetParty", _args, result)));
                return _result;
            }

            /// <summary>
            /// Sends the id and the password as two positional arguments, with the id first.
            /// </summary>
            public System.IAsyncResult BeginValidateUser(string id, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = id;
                _args[1] = password;
                System.IAsyncResult _result = this.BeginInvoke("ValidateUser", _args, callback, asyncState);
                return _result;
            }

            public bool EndValidateUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Here (bool) unboxes the object from EndInvoke, unlike the reference-type casts
                // in the other End methods, which let null through.
                bool _result = ((bool)(this.EndInvoke("ValidateUser", _args, result)));
                return _result;
            }

            /// <summary>
            /// Same two-argument order as BeginValidateUser, but it sends a key in place of the
            /// password.
            /// </summary>
            public System.IAsyncResult BeginValidateUserKey(string id, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = id;
                _args[1] = key;
                System.IAsyncResult _result = this.BeginInvoke("ValidateUserKey", _args, callback, asyncState);
                return _result;
            }

            public bool EndValidateUserKey(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Also unboxes a bool from EndInvoke.
                bool _result = ((bool)(this.EndInvoke("ValidateUserKey", _args, result)));
                return _result;
            }

            /// <summary>
            /// Login takes three arguments, packed in the order id, password, characterId. That
            /// order must match the operation's parameters.
            /// </summary>
            public System.IAsyncResult BeginLogin(string id, string password, string characterId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = id;
                _args[1] = password;
                _args[2] = characterId;
                System.IAsyncResult _result = this.BeginInvoke("Login", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Returns the IdentifyToken from Login, which is the type the token-based queries
            /// above take as their first argument.
            /// </summary>
            public IdentifyToken EndLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                IdentifyToken _result = ((IdentifyToken)(this.EndInvoke("Login", _args, result)));
                return _result;
            }
        }
    }
}
