using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VCLib.Common;

namespace ChatProcesses {
    public sealed class ChatProcessHandler : f0b7686f32c3c4e2fb60e08e53c1283ea.faa093816cb90435fbdac968346ad87bf {
        private readonly System.Collections.Generic.Dictionary<f1336a7a0ba1341fbb35ba055ad4bfcac.ff659f6710ce04489bc86f1b6cb4ab481, System.DateTime> messageTimes = new System.Collections.Generic.Dictionary<f1336a7a0ba1341fbb35ba055ad4bfcac.ff659f6710ce04489bc86f1b6cb4ab481, System.DateTime>();

        public override System.Collections.Generic.List<f31c29e93234b4b7db9580cbe29fd4230.ProcessInfo> GetProcesses() {
            var processes = AppRegistry.SlotHolder012.fdf1143136e014c5f890b01d0e96432e7(this);
            processes.Add(new f31c29e93234b4b7db9580cbe29fd4230.ProcessInfo("ChatProcess", (string)null));
            return processes;
        }

        public override System.Collections.Generic.List<f31c29e93234b4b7db9580cbe29fd4230.ProcessInfo> GetUserProcesses() {
            var processes = AppRegistry.SlotHolder012.f21eb3398e06e418e8b0796fcbb2987ae(this);
            processes.Add(new f31c29e93234b4b7db9580cbe29fd4230.ProcessInfo("REGISTER_USER", (string)null));
            processes.Add(new f31c29e93234b4b7db9580cbe29fd4230.ProcessInfo("UNREGISTER_USER", (string)null));
            processes.Add(new f31c29e93234b4b7db9580cbe29fd4230.ProcessInfo("REREGISTER_USER", (string)null));
            return processes;
        }

        private void LoadMessageTimes() {
            var request = new fa83dc12bb2e442b29cc89302aac5bf32.ExportRequest();
            AppRegistry.SlotHolder074.ff1a18ce100c94c08b52828d70e3f86d2(request, "IxbeVel.CHAT_MESSAGE");
            var result = new f19b50d314d69430da51de200ba43cfc0.ResultTable();
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(result, f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fca32fe4cdf8140b59096ea82440e9747);
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(result, new f496ec88433144c208ce36d3298f2cd03.fcb86c439149e4c0f99271e4e1f067c90(new f19b50d314d69430da51de200ba43cfc0.ResultTable(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] { 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.f6952bf4e85054d39b7f1bee268844f29, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.f9f00e805b32f47fbb61c3ac4105ff8ff
                    })));
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(result, new ff7cde4e395dd485e8f2175491a5c8706.f3369a3ac6eac4dfb81d019517b184b28((f8d948c2229cd42c1b9067f69b43c7970.Condition)f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fbf55b6858bf5437880316e869fd3616d));
            request.f1dbc2dc96e4a4b4691fc9ec36b71d6c3 = result;
            AppRegistry.SlotHolder032.f81e1f04e211d47e7a9a477a8c9b03f80(request, f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fca32fe4cdf8140b59096ea82440e9747);
            AppRegistry.SlotHolder032.f81e1f04e211d47e7a9a477a8c9b03f80(request, new f496ec88433144c208ce36d3298f2cd03.fcb86c439149e4c0f99271e4e1f067c90(new f19b50d314d69430da51de200ba43cfc0.ResultTable(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] { 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.f6952bf4e85054d39b7f1bee268844f29, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.f9f00e805b32f47fbb61c3ac4105ff8ff
                    })));
            List<object[]> messages = (System.Collections.Generic.List<object[]>)AppRegistry.SlotHolder100.f453b577894c34c82a44221c4e689c26d(request);
            foreach(object[] row in messages) {
                var key = new f1336a7a0ba1341fbb35ba055ad4bfcac.ff659f6710ce04489bc86f1b6cb4ab481((System.Guid)row[0], (System.Guid)row[1]);
                messageTimes.Add(key, (System.DateTime)row[2]);
            }
        }

        public override void DispatchPacket(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            string packetType = (string)AppRegistry.SlotHolder076.fdda40f5b773943f2818d38e860ea515a(process, "PacketType");
            switch(packetType) {
                case "InitChatProcess":
                    AppRegistry.SlotHolder065.fb9198a6a49ea486691862c9e27d64377(this, process, output);
                    break;
                case "GetUsersProcess":
                    AppRegistry.SlotHolder065.fc47e9a10171d41e399a6745b70ce7ea1(this, process, output);
                    break;
                case "GetNewMessagesInfoProcess":
                    AppRegistry.SlotHolder065.f995f17fa773f45c2b7916e06f1ee14fa(this, process, output);
                    break;
                case "SendMessageProcess":
                    AppRegistry.SlotHolder065.f00cd8aeecbdb43dcbca8329083441723(this, process, output);
                    break;
                case "MessageReceiveProcess":
                case "MessageReadProcess":
                    AppRegistry.SlotHolder065.f65cbdf8dd8ff4de688ce02c81896a8e5(this, process, output);
                    break;
                case "GetMessagesProcess":
                    AppRegistry.SlotHolder065.f6ce7cbd0e0b64c42955ecd9443433989(this, process, output);
                    break;
            }
        }

        private void InitChat(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if(messageTimes.Count == 0) {
                AppRegistry.SlotHolder048.f3eec5b5aa318425fa23130172ffc909b(this);
            }
            var user = (f75db273dd6644e81906ee6ec79b185f4.OrderCondition)(object)AppRegistry.SlotHolder037.fee807137949e409d99d4ea94b8458817(AppRegistry.SlotHolder053.fd13b862f226049c6976c98abc2733030());
            var userInfo = new fdf55913634ed4df48ebbaf429e117dcb.f50def115fa234a0baa18fcc4c77891d8();
            AppRegistry.SlotHolder023.f2299acfd30ce4f59b8575babd47282ee(userInfo, AppRegistry.SlotHolder073.fd1cc046b75954519b73ee792c8de673c(AppRegistry.SlotHolder085.f91556c1efd0f462d98827a54e04f1bfa(AppRegistry.SlotHolder092.f37b164e576cc48e08520a83dea11e33f(user))));
            AppRegistry.ProbeHolder.f1f00b42b35d34235bf51984ababef520(userInfo, AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.SlotHolder029.f16cbd6d1b04a4bf88408db8214718ccb(user)));
            AppRegistry.SlotHolder019.f7f7eb93c273948939697e474f8cff801(userInfo, true);
            AppRegistry.SlotHolder044.feef0ea0c85b945ea80f57c759890f771(output, process, userInfo);
        }

        private void GetNewMessagesInfo(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var request = new f903d8b0822cc436cba6c794b2cb01dea.f854f039d933c419a8110f5bdf5f3d120();
            AppRegistry.SlotHolder074.ff1a18ce100c94c08b52828d70e3f86d2(request, "IxbeVel.CHAT_USER_MESSAGE");
            var columns = new f6866d1850d5540768199fb3224753565.f573a0ee12ca64e79a9bde9eeb0abb0c4((f30de630e2ac040a181184dfa647bff27.f215601a21a924d5b9737b030f7b68c8a)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f22888c6034204a2fb91d9f48202fb8e0);
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fca32fe4cdf8140b59096ea82440e9747
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.f6952bf4e85054d39b7f1bee268844f29
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.f9f00e805b32f47fbb61c3ac4105ff8ff,
                        f3a1040749c9e4be1a6c5b6dc0e457da6.f7ba50076463c4a07b31f78c7c70832d6.fc5745646ac4e4c4397409def24ce79bc
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fbf55b6858bf5437880316e869fd3616d
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        new fa4f3ebd9b9144ea997738bd77f10224a.ValueCondition("IxbeVel.CHAT_TEXT_MESSAGE"), 
                        ffac69a85d5bc4e07ae4127488aa9e978.fc2520bafef414fc593fd0386bcc8e622.f7140e04e7d084959ae00d4fa53a2d3b4
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        new fa4f3ebd9b9144ea997738bd77f10224a.ValueCondition("IxbeVel.CHAT_DATA_MESSAGE"), 
                        f42bbc321ef2c44e68428393e2cb6bad9.f29df998ddd844732b4225fc536ecbb15.fac4a3e2043a9446fa679d688814e8bc7, 
                        f772d52060435419d881676a8aeda87a9.f335ef26f67c14acfbb4eef30f1241260.f1274a3f7f41746d783596f9c7b0f5051
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        new fa4f3ebd9b9144ea997738bd77f10224a.ValueCondition("IxbeVel.CHAT_DATA_MESSAGE"), 
                        f42bbc321ef2c44e68428393e2cb6bad9.f29df998ddd844732b4225fc536ecbb15.fac4a3e2043a9446fa679d688814e8bc7, 
                        f772d52060435419d881676a8aeda87a9.f335ef26f67c14acfbb4eef30f1241260.fed6fb472f8fd4edb9c8d9ff0a98634a2
                    }));
            AppRegistry.SlotHolder043.f9d2d8e99851d44ca829c533b51c59018(request, columns);
            var filter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(filter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f9a858bfc35384686ba257c7ec56dbc8b, (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f61388d64e24b4e14beae1f41aff9617e.f8ae9ea8cd4e048eebef425e7648ffb10((f8d948c2229cd42c1b9067f69b43c7970.Condition)f512debcb7df8488d86094656ec40333f.fe5326c7267f54212a09393a0d38ed5e9.fc45e0e24d0024566a0d6c9fd04726f29)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(filter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f22888c6034204a2fb91d9f48202fb8e0, (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f65e53d7f57b2467b8ed850e1a756f5b8.ExportColumn((object)2), f1ca86765a3384bea8a19ec0f1ac26818.ConditionOperator.LessThan));
            ((f324c0b8d57504c9c80e4d7f73f2ec0da.fbc66b5e3eba941809a3df6c0ba6f8bfa)request).ffc080b4346e24bec8c7661dfbf8d1d80 = filter;
            AppRegistry.SlotHolder120.f24a4f23481474a8d9f3bcfe7553b5957(request, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fbf55b6858bf5437880316e869fd3616d
                    }));
            f1e2c9ab026b146f799a366084f48e5a6.fbb468afd4fb3465caf50f6061bd3867d messages = AppRegistry.SlotHolder107.fff9432f504144738a501e067f06fab7a(request);
            var chats = new System.Collections.Generic.Dictionary<System.Guid, f542d66186113450c99d974c598f0f420.f860d6a3e14d247ef93cd83e950fe298a>();
            foreach(f57be6a3868c94969a1d2c947aaa46fa3.ExportFieldNames row in messages) {
                var message = (f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941)(object)row;
                System.Guid chatId = (object)AppRegistry.SlotHolder082.fe6674eb14b0a4fa5819714edb1769ac5(AppRegistry.SlotHolder018.f7252548113824321a77f320abe31e405(message)) == null
                    ? (System.Guid)AppRegistry.SlotHolder046.f1cd12722c52f4084b9d38bae1ff431d7(AppRegistry.SlotHolder051.f31dd9f58e6cd480fa69770957386e780(AppRegistry.SlotHolder038.f0dcde440a8ac43a6939a82770a362e34(AppRegistry.SlotHolder018.f7252548113824321a77f320abe31e405(message))))
                    : AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.AnchorHolder.f8d8a2cd3fab54f08b04796a9669010af(AppRegistry.SlotHolder082.fe6674eb14b0a4fa5819714edb1769ac5(AppRegistry.SlotHolder018.f7252548113824321a77f320abe31e405(message))));
                f542d66186113450c99d974c598f0f420.f860d6a3e14d247ef93cd83e950fe298a chatInfo;
                if(!chats.TryGetValue(chatId, out chatInfo)) {
                    chatInfo = new f542d66186113450c99d974c598f0f420.f860d6a3e14d247ef93cd83e950fe298a();
                    chatInfo.fda707808228a47fd806793206a35250f = new System.Collections.Generic.List<f09d9330592d64cb7a5a813582d3e1181.f5c1113811e8349f096409cbd49138442>();
                    if((object)AppRegistry.SlotHolder082.fe6674eb14b0a4fa5819714edb1769ac5(AppRegistry.SlotHolder018.f7252548113824321a77f320abe31e405(message)) != null) {
                        chatInfo.fbe774d02b5ba41da95ada9e2b4b77a79 = new System.Nullable<System.Guid>(chatId);
                    } else {
                        chatInfo.f1d8107eb0e9b4a92b423955f4e31db8f = new System.Nullable<System.Guid>(chatId);
                    }
                    chats.Add(chatId, chatInfo);
                }
                if(AppRegistry.SlotHolder002.f3d597e45c1b4475c8d60584882ccc409(AppRegistry.SlotHolder109.f3fa3be5043df4fc6b88c2fe28ba5a345(message)) == 0) {
                    AppRegistry.SlotHolder103.f15a5096a136f480c9e8f48913dfe3893(AppRegistry.SlotHolder109.f3fa3be5043df4fc6b88c2fe28ba5a345(message), 1);
                    AppRegistry.SlotHolder095.fa3b890dcc1194bf0a96ce6611b512530(AppRegistry.SlotHolder063.f5470b921ec7946b783d5d7c8bc2c4253(message), AppRegistry.SlotHolder014.f9fce6eee73b3477dba3716cc95b5f916());
                    AppRegistry.SlotHolder021.fd83d396aea0e45e78a68251c07c445dd(message);
                }
                chatInfo.fda707808228a47fd806793206a35250f.Add(AppRegistry.SlotHolder008.f22bcc75286c745b094a8f1444b5dfa66(this, message));
            }
            AppRegistry.SlotHolder044.feef0ea0c85b945ea80f57c759890f771(output, process, chats.Values.ToList());
        }

        private void GetUsers(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var lastMessageFilter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2(f6154ade7264b4363aac415bc6b135bc7.f293669e63a1843a4a2a2896345bf65e4.Or);
            var sentFilter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(sentFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f9a858bfc35384686ba257c7ec56dbc8b, (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f61388d64e24b4e14beae1f41aff9617e.f8ae9ea8cd4e048eebef425e7648ffb10((f8d948c2229cd42c1b9067f69b43c7970.Condition)f512debcb7df8488d86094656ec40333f.fe5326c7267f54212a09393a0d38ed5e9.fc45e0e24d0024566a0d6c9fd04726f29)));
            var senderField = new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648,
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fca32fe4cdf8140b59096ea82440e9747
                    });
            var userIdColumn = new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition((f30de630e2ac040a181184dfa647bff27.f215601a21a924d5b9737b030f7b68c8a)f75db273dd6644e81906ee6ec79b185f4.OrderCondition.f23ef9d6653dd4bffbac4269121862669);
            AppRegistry.SlotHolder020.fa74cd07b1b3a4a68b9a73c3ebbdda6a8(userIdColumn, 1);
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(sentFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)senderField, (f8d948c2229cd42c1b9067f69b43c7970.Condition)userIdColumn));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(sentFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f22888c6034204a2fb91d9f48202fb8e0, (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f65e53d7f57b2467b8ed850e1a756f5b8.ExportColumn((object)2)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(lastMessageFilter, sentFilter);
            var receivedFilter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2();
            f1c9f3386f72b4768b1e7b46256600670.KeyCondition recipientField = f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f9a858bfc35384686ba257c7ec56dbc8b;
            var receiverIdColumn = new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition((f30de630e2ac040a181184dfa647bff27.f215601a21a924d5b9737b030f7b68c8a)f75db273dd6644e81906ee6ec79b185f4.OrderCondition.f23ef9d6653dd4bffbac4269121862669);
            AppRegistry.SlotHolder020.fa74cd07b1b3a4a68b9a73c3ebbdda6a8(receiverIdColumn, 1);
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(receivedFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)recipientField, (f8d948c2229cd42c1b9067f69b43c7970.Condition)receiverIdColumn));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(receivedFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648,
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fca32fe4cdf8140b59096ea82440e9747
                    }), (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f61388d64e24b4e14beae1f41aff9617e.f8ae9ea8cd4e048eebef425e7648ffb10((f8d948c2229cd42c1b9067f69b43c7970.Condition)f512debcb7df8488d86094656ec40333f.fe5326c7267f54212a09393a0d38ed5e9.fc45e0e24d0024566a0d6c9fd04726f29)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(lastMessageFilter, receivedFilter);
            var lastMessageRequest = new fa83dc12bb2e442b29cc89302aac5bf32.ExportRequest("IxbeVel.CHAT_USER_MESSAGE", (f8d948c2229cd42c1b9067f69b43c7970.Condition)lastMessageFilter);
            ((f324c0b8d57504c9c80e4d7f73f2ec0da.fbc66b5e3eba941809a3df6c0ba6f8bfa)lastMessageRequest).fa25791a693784ea9aaaa40763606cd15 = 1;
            lastMessageRequest.f1dbc2dc96e4a4b4691fc9ec36b71d6c3 = f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.fadca978789a845948af773178e999f44;
            AppRegistry.SlotHolder066.f84c5f93413724a91a618e071dfa5d528(lastMessageRequest, f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.fadca978789a845948af773178e999f44, true);
            AppRegistry.SlotHolder120.f24a4f23481474a8d9f3bcfe7553b5957(lastMessageRequest, f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f7a8b0ac6782a41baa1ab1849baec3a13);
            var pinnedFilter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(pinnedFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)fd54e591d1b0e47df8b1777ca9a1b357a.fe8e70a6999e44ee0a33eeccfe0ea4a67.fb6a9599e546a4df48b797ab3458f38c7, (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f61388d64e24b4e14beae1f41aff9617e.f8ae9ea8cd4e048eebef425e7648ffb10((f8d948c2229cd42c1b9067f69b43c7970.Condition)f512debcb7df8488d86094656ec40333f.fe5326c7267f54212a09393a0d38ed5e9.fc45e0e24d0024566a0d6c9fd04726f29)));
            f1c9f3386f72b4768b1e7b46256600670.KeyCondition pinnedUserField = fd54e591d1b0e47df8b1777ca9a1b357a.fe8e70a6999e44ee0a33eeccfe0ea4a67.f9fb72c0d45764538bf63edf3b0aabeef;
            var pinnedUserIdColumn = new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition((f30de630e2ac040a181184dfa647bff27.f215601a21a924d5b9737b030f7b68c8a)f75db273dd6644e81906ee6ec79b185f4.OrderCondition.f23ef9d6653dd4bffbac4269121862669);
            AppRegistry.SlotHolder020.fa74cd07b1b3a4a68b9a73c3ebbdda6a8(pinnedUserIdColumn, 1);
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(pinnedFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)pinnedUserField, (f8d948c2229cd42c1b9067f69b43c7970.Condition)pinnedUserIdColumn));
            var pinnedRequest = new fa83dc12bb2e442b29cc89302aac5bf32.ExportRequest("IxbeVel.CHAT_PINNED_USER", (f8d948c2229cd42c1b9067f69b43c7970.Condition)pinnedFilter);
            ((f324c0b8d57504c9c80e4d7f73f2ec0da.fbc66b5e3eba941809a3df6c0ba6f8bfa)pinnedRequest).fa25791a693784ea9aaaa40763606cd15 = 1;
            pinnedRequest.f1dbc2dc96e4a4b4691fc9ec36b71d6c3 = new f65e53d7f57b2467b8ed850e1a756f5b8.ExportColumn((object)true);
            var usersRequest = new fa83dc12bb2e442b29cc89302aac5bf32.ExportRequest("VCLib.BASE_USERS", (f8d948c2229cd42c1b9067f69b43c7970.Condition)null);
            var usersColumns = new f19b50d314d69430da51de200ba43cfc0.ResultTable();
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(usersColumns, f75db273dd6644e81906ee6ec79b185f4.OrderCondition.f23ef9d6653dd4bffbac4269121862669);
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(usersColumns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f75db273dd6644e81906ee6ec79b185f4.OrderCondition.fcc8b369311eb4caa9f6ea64122cd8ac7,
                        f86f13970d97141a8b03d55286dabe892.LimitCondition.fe68230a615734332b43597c17524cfbc
                    }));
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(usersColumns, lastMessageRequest);
            AppRegistry.SlotHolder118.f78efa44bc0374804bf2606efeaeb076c(usersColumns, pinnedRequest);
            usersRequest.f1dbc2dc96e4a4b4691fc9ec36b71d6c3 = usersColumns;
            var users = new System.Collections.Generic.List<fdf55913634ed4df48ebbaf429e117dcb.f50def115fa234a0baa18fcc4c77891d8>();
            System.Collections.Generic.List<System.Guid> onlineUserIds = AppRegistry.SlotHolder088.f07809e54af884d4eac66f1af2065b4e3(f4162fcd1865d49988c03948998647aeb.fdfe5a1c81203441a95041e607dc477a5.f630102ce406143d285d1e7497a0910a5)
                .Select(connection => (System.Guid)AppRegistry.SlotHolder046.f1cd12722c52f4084b9d38bae1ff431d7(AppRegistry.SlotHolder031.fb6703132ee614ef7b532c5906e567fd1(AppRegistry.SlotHolder050.f15cfd3ab3185493dbc6f7ee37738dde2(connection))))
                .ToList();
            System.Guid requesterId = AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.SlotHolder029.f16cbd6d1b04a4bf88408db8214718ccb((f75db273dd6644e81906ee6ec79b185f4.OrderCondition)(object)AppRegistry.SlotHolder037.fee807137949e409d99d4ea94b8458817(AppRegistry.SlotHolder053.fd13b862f226049c6976c98abc2733030())));
            using(f4c621287b80b4bdaa5854f6b544d6ebc.ExportDataReader exportReader = new f4c621287b80b4bdaa5854f6b544d6ebc.ExportDataReader(usersRequest))
            using(IDataReader reader = AppRegistry.SlotHolder013.fa0aebd5a9ecf4abb9eea1f54bd416311(exportReader)) {
                while(AppRegistry.SlotHolder121.fb6627d714f7246abbefd7f1cccd51faa(reader)) {
                    var values = new object[AppRegistry.SlotHolder115.fd09b409ae86a4629b991a62bd9257833(reader)];
                    AppRegistry.SlotHolder049.fd1e4054ec7194a758ccd51b9c46f6729(reader, values);
                    System.Guid userId = (System.Guid)values[0];
                    System.DateTime? datetime = values[2] as System.Nullable<System.DateTime>;
                    if(AppRegistry.SlotHolder079.f6933d5e0de5049459a4c0093257d8f56(userId, requesterId)) {
                        System.DateTime lastTime;
                        var sentKey = new f1336a7a0ba1341fbb35ba055ad4bfcac.ff659f6710ce04489bc86f1b6cb4ab481(requesterId, userId);
                        if(this.messageTimes.TryGetValue(sentKey, out lastTime)) {
                            datetime = new System.Nullable<System.DateTime>(lastTime);
                        }
                        var receivedKey = new f1336a7a0ba1341fbb35ba055ad4bfcac.ff659f6710ce04489bc86f1b6cb4ab481(userId, requesterId);
                        if(messageTimes.TryGetValue(receivedKey, out lastTime)) {
                            if(!datetime.HasValue || AppRegistry.SlotHolder039.f9b13db0dd1c14e3394bff3d7b37e8206(datetime.Value, lastTime)) {
                                datetime = new System.Nullable<System.DateTime>(lastTime);
                            }
                        }
                        if((values[3] as System.Nullable<bool>).GetValueOrDefault()) {
                            datetime = new System.Nullable<System.DateTime>(System.DateTime.MaxValue);
                        }
                        var userInfo = new fdf55913634ed4df48ebbaf429e117dcb.f50def115fa234a0baa18fcc4c77891d8();
                        AppRegistry.SlotHolder023.f2299acfd30ce4f59b8575babd47282ee(userInfo, (string)values[1]);
                        AppRegistry.ProbeHolder.f1f00b42b35d34235bf51984ababef520(userInfo, userId);
                        AppRegistry.SlotHolder019.f7f7eb93c273948939697e474f8cff801(userInfo, onlineUserIds.Contains(userId));
                        AppRegistry.SlotHolder105.fbd17bf0ed81a492e8789764ea546dc42(userInfo, datetime);
                        users.Add(userInfo);
                    }
                }
            }
            AppRegistry.SlotHolder044.feef0ea0c85b945ea80f57c759890f771(output, process, users);
        }

        private void ChangeMessageStatus(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var message = (f09d9330592d64cb7a5a813582d3e1181.f5c1113811e8349f096409cbd49138442)AppRegistry.SlotHolder016.f8bf2c44e3008473c9f01842fccc29b2a(process);
            var userMessage = (f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941)(object)AppRegistry.SlotHolder097.f2310b4c070674786b42d811299e15946("IxbeVel.CHAT_USER_MESSAGE", (object)AppRegistry.SlotHolder001.fc8eb63c956f74ed390459819762b4cfd(message));
            bool changed = false;
            switch((f7749101360624af9a3c079bb124a4b42.fd931f99eef5c4c8a9275ff22cc57f1eb)AppRegistry.SlotHolder060.f20afc23f771e4fbf829a88610867a06a(message)) {
                case f7749101360624af9a3c079bb124a4b42.fd931f99eef5c4c8a9275ff22cc57f1eb.f406ba49462854feea4d5a2c868b70404:
                    AppRegistry.SlotHolder103.f15a5096a136f480c9e8f48913dfe3893(AppRegistry.SlotHolder109.f3fa3be5043df4fc6b88c2fe28ba5a345(userMessage), 1);
                    changed = true;
                    break;
                case f7749101360624af9a3c079bb124a4b42.fd931f99eef5c4c8a9275ff22cc57f1eb.fadfef6c9e8ea45fab3f533d8dfdc73cf:
                    AppRegistry.SlotHolder103.f15a5096a136f480c9e8f48913dfe3893(AppRegistry.SlotHolder109.f3fa3be5043df4fc6b88c2fe28ba5a345(userMessage), 2);
                    changed = true;
                    break;
                default:
                    break;
            }
            if(changed) {
                AppRegistry.SlotHolder021.fd83d396aea0e45e78a68251c07c445dd(userMessage);
                System.Collections.Generic.IEnumerable<f366a3b7df59141f78cd8028088016e50.f08c19410ebc34c2ab711d2a7a11660ea> connections = AppRegistry.SlotHolder088.f07809e54af884d4eac66f1af2065b4e3(f4162fcd1865d49988c03948998647aeb.fdfe5a1c81203441a95041e607dc477a5.f630102ce406143d285d1e7497a0910a5)
                    .Where(connection => AppRegistry.SlotHolder079.f363a6b850e6e42cfa8020d385cd97a2f((System.Guid)AppRegistry.SlotHolder046.f1cd12722c52f4084b9d38bae1ff431d7(AppRegistry.SlotHolder031.fb6703132ee614ef7b532c5906e567fd1(AppRegistry.SlotHolder050.f15cfd3ab3185493dbc6f7ee37738dde2(connection))), (object)AppRegistry.SlotHolder055.f88f9e91337ac44cc9449d7788f367f71(message) == (object)null ? 
                        AppRegistry.SlotHolder001.fd15b0a1a9cfb4bbda158dcc6f07fdeae(message) : 
                        AppRegistry.SlotHolder056.f45c8294142ad4deab66bdd54a57621c0(AppRegistry.SlotHolder055.f88f9e91337ac44cc9449d7788f367f71(message))));
                if(connections != null && System.Linq.Enumerable.Count(connections) > 0) {
                    foreach(f366a3b7df59141f78cd8028088016e50.f08c19410ebc34c2ab711d2a7a11660ea connection in connections) {
                        var notification = AppRegistry.SlotHolder058.f95533cc3145b4f0fbef5588bdcf2595f("MessageStatusChange", message);
                        AppRegistry.SlotHolder064.f6bcb73e0cf62431e9f22e2089d7bf97b(connection, notification);
                    }
                }
            }
        }

        private void GetMessages(VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            var pageRequest = (f45482bbf35524787a81634d0c6e0cee2.f376642c5030b48329c2860359eae8b15)AppRegistry.SlotHolder016.f8bf2c44e3008473c9f01842fccc29b2a(process);
            var request = new f903d8b0822cc436cba6c794b2cb01dea.f854f039d933c419a8110f5bdf5f3d120();
            AppRegistry.SlotHolder074.ff1a18ce100c94c08b52828d70e3f86d2(request, "IxbeVel.CHAT_USER_MESSAGE");
            var columns = new f6866d1850d5540768199fb3224753565.f573a0ee12ca64e79a9bde9eeb0abb0c4((f30de630e2ac040a181184dfa647bff27.f215601a21a924d5b9737b030f7b68c8a)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f22888c6034204a2fb91d9f48202fb8e0);
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fca32fe4cdf8140b59096ea82440e9747
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.f6952bf4e85054d39b7f1bee268844f29
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.f9f00e805b32f47fbb61c3ac4105ff8ff,
                        f3a1040749c9e4be1a6c5b6dc0e457da6.f7ba50076463c4a07b31f78c7c70832d6.fc5745646ac4e4c4397409def24ce79bc
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fbf55b6858bf5437880316e869fd3616d
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        new fa4f3ebd9b9144ea997738bd77f10224a.ValueCondition("IxbeVel.CHAT_TEXT_MESSAGE"), 
                        ffac69a85d5bc4e07ae4127488aa9e978.fc2520bafef414fc593fd0386bcc8e622.f7140e04e7d084959ae00d4fa53a2d3b4
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        new fa4f3ebd9b9144ea997738bd77f10224a.ValueCondition("IxbeVel.CHAT_DATA_MESSAGE"), 
                        f42bbc321ef2c44e68428393e2cb6bad9.f29df998ddd844732b4225fc536ecbb15.fac4a3e2043a9446fa679d688814e8bc7, 
                        f772d52060435419d881676a8aeda87a9.f335ef26f67c14acfbb4eef30f1241260.f1274a3f7f41746d783596f9c7b0f5051
                    }));
            AppRegistry.SlotHolder011.f1491f45b35e4457e880b23061f462e9d(columns, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        new fa4f3ebd9b9144ea997738bd77f10224a.ValueCondition("IxbeVel.CHAT_DATA_MESSAGE"), 
                        f42bbc321ef2c44e68428393e2cb6bad9.f29df998ddd844732b4225fc536ecbb15.fac4a3e2043a9446fa679d688814e8bc7, 
                        f772d52060435419d881676a8aeda87a9.f335ef26f67c14acfbb4eef30f1241260.fed6fb472f8fd4edb9c8d9ff0a98634a2
                    }));
            AppRegistry.SlotHolder043.f9d2d8e99851d44ca829c533b51c59018(request, columns);
            var filter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2();
            var conversationFilter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2(f6154ade7264b4363aac415bc6b135bc7.f293669e63a1843a4a2a2896345bf65e4.Or);
            var directionFilter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f9a858bfc35384686ba257c7ec56dbc8b, (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f61388d64e24b4e14beae1f41aff9617e.f8ae9ea8cd4e048eebef425e7648ffb10((f8d948c2229cd42c1b9067f69b43c7970.Condition)f512debcb7df8488d86094656ec40333f.fe5326c7267f54212a09393a0d38ed5e9.fc45e0e24d0024566a0d6c9fd04726f29)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648,
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fca32fe4cdf8140b59096ea82440e9747
                    }), (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f65e53d7f57b2467b8ed850e1a756f5b8.ExportColumn((object)pageRequest.fda87e5825e0e49728787039389f5dd1d.Value)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f22888c6034204a2fb91d9f48202fb8e0, (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f65e53d7f57b2467b8ed850e1a756f5b8.ExportColumn((object)2)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(conversationFilter, directionFilter);
            directionFilter = new f637807c5920848a99661ad0a29eb52fa.f136ec15e2f3e44f69c23549d96ab37e2();
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f9a858bfc35384686ba257c7ec56dbc8b, (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f65e53d7f57b2467b8ed850e1a756f5b8.ExportColumn((object)pageRequest.fda87e5825e0e49728787039389f5dd1d.Value)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(directionFilter, new f37e0450eda044187a0233b5fcd49a936.FilterCondition((f8d948c2229cd42c1b9067f69b43c7970.Condition)new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648,
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fca32fe4cdf8140b59096ea82440e9747
                    }), (f8d948c2229cd42c1b9067f69b43c7970.Condition)new f61388d64e24b4e14beae1f41aff9617e.f8ae9ea8cd4e048eebef425e7648ffb10((f8d948c2229cd42c1b9067f69b43c7970.Condition)f512debcb7df8488d86094656ec40333f.fe5326c7267f54212a09393a0d38ed5e9.fc45e0e24d0024566a0d6c9fd04726f29)));
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(conversationFilter, directionFilter);
            AppRegistry.SlotHolder025.f0ce3097ce6f74ba98c4804ca4fba7bff(filter, conversationFilter);
            ((f324c0b8d57504c9c80e4d7f73f2ec0da.fbc66b5e3eba941809a3df6c0ba6f8bfa)request).ffc080b4346e24bec8c7661dfbf8d1d80 = filter;
            AppRegistry.SlotHolder066.f84c5f93413724a91a618e071dfa5d528(request, new f5602ea9c42e140f287b94274349a5bfd.CompositeCondition(new f8d948c2229cd42c1b9067f69b43c7970.Condition[] {
                        f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941.f331bbdd766784d0eb849497f839d2648, 
                        f4b2ec6202d4342b3b488cf087f9ff90e.f5369a40923d04a8cb12e3c91e034c8eb.fbf55b6858bf5437880316e869fd3616d
                    }), true);
            ((f324c0b8d57504c9c80e4d7f73f2ec0da.fbc66b5e3eba941809a3df6c0ba6f8bfa)request).fa25791a693784ea9aaaa40763606cd15 = pageRequest.f1149ada3680e47feb9438b4c8cf6d550;
            ((f324c0b8d57504c9c80e4d7f73f2ec0da.fbc66b5e3eba941809a3df6c0ba6f8bfa)request).fc9a1200453df495cb24c1617208b6c6d = pageRequest.fe525e38e2e984f62af8a9fc1a1912b02 * pageRequest.f1149ada3680e47feb9438b4c8cf6d550;
            f1e2c9ab026b146f799a366084f48e5a6.fbb468afd4fb3465caf50f6061bd3867d messages = AppRegistry.SlotHolder107.fff9432f504144738a501e067f06fab7a(request);
            var result = new System.Collections.Generic.List<f09d9330592d64cb7a5a813582d3e1181.f5c1113811e8349f096409cbd49138442>();
            foreach(f57be6a3868c94969a1d2c947aaa46fa3.ExportFieldNames row in messages) {
                var message = (f95fbc984191e41118f369030f69b4b33.f2d231b9bacb6484aa6435d227cba6941)(object)row;
                result.Add(AppRegistry.SlotHolder008.f22bcc75286c745b094a8f1444b5dfa66(this, message));
            }
            AppRegistry.SlotHolder044.feef0ea0c85b945ea80f57c759890f771(output, process, result);
        }

        public override void HandleUserRegistration(f6a166945d42e454fbfba9622339819fb.fccd9bfe0f2df4af0bed767146bd6fd5e stage, VCLib.Common.Process process, VCLib.Common.ProcessOutput output) {
            if(stage == f6a166945d42e454fbfba9622339819fb.fccd9bfe0f2df4af0bed767146bd6fd5e.ff6c5e4715b3c4dab9f2d4e1974788bcd) {
                string processName = AppRegistry.SlotHolder022.f4e028970450f4a1b98ff63267f5fbbbd(process);
                if(AppRegistry.SlotHolder106.fa6fcd3df717a4d3a81643c99467c1a52(processName, "REGISTER_USER") || AppRegistry.SlotHolder106.fa6fcd3df717a4d3a81643c99467c1a52(processName, "REREGISTER_USER")) {
                    var registration = (fbbf01591db3e4ad2b8f514f3b0593b39.f153a990bd7ce44a689d923bef67f89a4)AppRegistry.SlotHolder016.f8bf2c44e3008473c9f01842fccc29b2a(process);
                    AppRegistry.SlotHolder010.f1b24968a0f7946bbaa2866950e758210(registration);
                    f75db273dd6644e81906ee6ec79b185f4.OrderCondition registeredUser = default(f75db273dd6644e81906ee6ec79b185f4.OrderCondition);
                    if(!((ff6b8cda1232042689e5b07b56ff4304d.f8e007a6786a54ee7b5831a86d7823e48<System.Guid, f75db273dd6644e81906ee6ec79b185f4.OrderCondition>)f2c4a14bafccd48f5bbbcd8553c990466.f87a7e01f0df441a0b9153717281a23c2.ffc9b648085dd4424a66e4a4dbaee8fe1).f213d3c6219af466586c57738f01b7c4b(new System.Guid(AppRegistry.SlotHolder119.f0b173911035f4bcfbe050c56509bcda0(registration)), ref registeredUser)) {
                        return;
                    }
                    var userInfo = new fdf55913634ed4df48ebbaf429e117dcb.f50def115fa234a0baa18fcc4c77891d8();
                    AppRegistry.SlotHolder023.f2299acfd30ce4f59b8575babd47282ee(userInfo, AppRegistry.SlotHolder073.fd1cc046b75954519b73ee792c8de673c(AppRegistry.SlotHolder085.f91556c1efd0f462d98827a54e04f1bfa(AppRegistry.SlotHolder092.f37b164e576cc48e08520a83dea11e33f(registeredUser))));
                    AppRegistry.ProbeHolder.f1f00b42b35d34235bf51984ababef520(userInfo, AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.SlotHolder029.f16cbd6d1b04a4bf88408db8214718ccb(registeredUser)));
                    AppRegistry.SlotHolder019.f7f7eb93c273948939697e474f8cff801(userInfo, true);
                    AppRegistry.SlotHolder047.f5514cd18681c47bdb2a2326963121de9(this, AppRegistry.SlotHolder058.f95533cc3145b4f0fbef5588bdcf2595f("UserRegister", userInfo));
                    return;
                }
                if(!AppRegistry.SlotHolder106.fa6fcd3df717a4d3a81643c99467c1a52(processName, "UNREGISTER_USER")) {
                    return;
                }
                if(AppRegistry.SlotHolder076.f43e3bdc8c3bd40049278aa4423a9cb7e(process, "FromCleanupThread") == null) {
                    var connection = AppRegistry.SlotHolder016.f8bf2c44e3008473c9f01842fccc29b2a(process) as f366a3b7df59141f78cd8028088016e50.f08c19410ebc34c2ab711d2a7a11660ea;
                    if((object)connection == null) {
                        connection = (f366a3b7df59141f78cd8028088016e50.f08c19410ebc34c2ab711d2a7a11660ea)(object)AppRegistry.SlotHolder075.fd45c543247044053aef67034af04424d();
                    }
                    f75db273dd6644e81906ee6ec79b185f4.OrderCondition unregisteredUser = default(f75db273dd6644e81906ee6ec79b185f4.OrderCondition);
                    if(((ff6b8cda1232042689e5b07b56ff4304d.f8e007a6786a54ee7b5831a86d7823e48<System.Guid, f75db273dd6644e81906ee6ec79b185f4.OrderCondition>)f2c4a14bafccd48f5bbbcd8553c990466.f87a7e01f0df441a0b9153717281a23c2.ffc9b648085dd4424a66e4a4dbaee8fe1).f213d3c6219af466586c57738f01b7c4b((System.Guid)AppRegistry.SlotHolder046.f1cd12722c52f4084b9d38bae1ff431d7(AppRegistry.SlotHolder031.fb6703132ee614ef7b532c5906e567fd1(AppRegistry.SlotHolder050.f15cfd3ab3185493dbc6f7ee37738dde2(connection))), ref unregisteredUser)) {
                        var userInfo = new fdf55913634ed4df48ebbaf429e117dcb.f50def115fa234a0baa18fcc4c77891d8();
                        AppRegistry.SlotHolder023.f2299acfd30ce4f59b8575babd47282ee(userInfo, AppRegistry.SlotHolder073.fd1cc046b75954519b73ee792c8de673c(AppRegistry.SlotHolder085.f91556c1efd0f462d98827a54e04f1bfa(AppRegistry.SlotHolder092.f37b164e576cc48e08520a83dea11e33f(unregisteredUser))));
                        AppRegistry.ProbeHolder.f1f00b42b35d34235bf51984ababef520(userInfo, AppRegistry.SlotHolder004.f01b1585d458a4c35bfe3323b7c52e270(AppRegistry.SlotHolder029.f16cbd6d1b04a4bf88408db8214718ccb(unregisteredUser)));
                        AppRegistry.SlotHolder019.f7f7eb93c273948939697e474f8cff801(userInfo, true);
                        AppRegistry.SlotHolder047.f5514cd18681c47bdb2a2326963121de9(this, AppRegistry.SlotHolder058.f95533cc3145b4f0fbef5588bdcf2595f("UserUnRegister", userInfo));
                    }
                }
            }
        }

        private void NotifyAllUsers(VCLib.Common.Process notification) {
            foreach(f366a3b7df59141f78cd8028088016e50.f08c19410ebc34c2ab711d2a7a11660ea connection in AppRegistry.SlotHolder088.f07809e54af884d4eac66f1af2065b4e3(f4162fcd1865d49988c03948998647aeb.fdfe5a1c81203441a95041e607dc477a5.f630102ce406143d285d1e7497a0910a5)) {
                AppRegistry.SlotHolder064.f6bcb73e0cf62431e9f22e2089d7bf97b(connection, notification);
            }
        }

        public ChatProcessHandler() { }
    }
}
