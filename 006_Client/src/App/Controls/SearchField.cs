using System;
using System.Windows.Forms;
using App.Shared;

namespace App.Controls
{
    #region theHereAndNow

    public abstract class DelayedTextBox : TextBox
    {
        protected abstract f7e4012a24336432c8cd7a75bc6245253.CommandEntity ResolveItem();

        public ffde47a64e8d34bc09607c654e202a4b8.FormSettingsData Source { private get; set; }

        protected string lastText = string.Empty;
        private readonly Timer timer = new Timer();
        public DelayedTextBox()
        {
            SingletonHolder088.f7948ac9f23704e3f9375f9f374945d13(timer, 600);
            SingletonHolder1402.f515d7e71eb354429a1b85f0afedc671a(timer, new EventHandler(OnTimerTick));
        }

        public fcb9587d59d60449488cfb10beeb20ace.ModuleDescriptor GetResult(bool force)
        {
            fcb9587d59d60449488cfb10beeb20ace.ModuleDescriptor result;
            if (TryGetResult(force, out result))
            {
                return result;
            }
            return null;
        }

        public bool TryGetResult(bool force, out fcb9587d59d60449488cfb10beeb20ace.ModuleDescriptor result)
        {
            if (!SingletonHolder0722.f4ae780c886e744c58263ab316273cc9c
            (SingletonHolder1052.f2cb856b7cd3f46df91c4fee54b234788
            (this)) && 
            (force || SingletonHolder0472.fa907fd76852145a093dacaf74dcfa106(lastText,
                SingletonHolder1052.f2cb856b7cd3f46df91c4fee54b234788
                (this))))                    
            {
                lastText =
                    SingletonHolder1052.f2cb856b7cd3f46df91c4fee54b234788
                    (this);
                f7e4012a24336432c8cd7a75bc6245253.CommandEntity item =
                    SingletonHolder1363.fc2c7cbce93f845eb92c90cc9e7390ab0(this); 
                if (item == null)
                {
                    result = null;
                    return false;
                }
                fcb9587d59d60449488cfb10beeb20ace.ModuleDescriptor found =
                    null;
                SingletonHolder0362.fdf9099eb433c400f945f1e0819b7a570
                (this, SingletonHolder1224.fd2557113dd05476da84762db30140abd());
                SingletonHolder0614.fa8f633b75c1545db98c996dbe63cc90e
                (this,
                    SingletonHolder043.fef603574016b4c3faa7ccfe30f940b5b());
                try
                {
                    SingletonHolder068.f82888523daa641169377b6a03cd6134a();
                    if
                        (SingletonHolder0443.fe8b163670a26466c90df135424a50379
                            (this) !=
                        null)
                    {
                        SingletonHolder108.ffe5836ee587645949469e45d1fa68d91
                        (item, new ffde47a64e8d34bc09607c654e202a4b8.FormSettingsData
                            (SingletonHolder0443.fe8b163670a26466c90df135424a50379
                                (this)));
                    }
                    fa5f9a6129442415a842396691fda6f0a.f71a623581a2d46888132d5100601f303 matches =
                        SingletonHolder0082.fb22d4b3ffee2448a9cf17d96fdd5bfa1
                        (item);
                    if
                        (SingletonHolder1143.f065f462a4eb5440385214e72635926ab
                            (matches) == 1)
                    {
                        found =
                            SingletonHolder037.f5e501f2ab2cc4682b7277819402c6b0a
                            (matches, 0);
                    }
                    else          
                        if (SingletonHolder1143.f065f462a4eb5440385214e72635926ab(matches) > 1)
                        {                            
                            f13b29273df8d4a018daeace96bb36e11.CommandRequest request = new f13b29273df8d4a018daeace96bb36e11.CommandRequest();
                            ((f2b88805fcdda46efa0fbaec595807049.IEntityBinding)request).f0983e461a7b747cd82a8d8701832a8cb =
                                SingletonHolder0703.fc1b81873d8e2419987da974c18870ad9
                                (item);
                            ((f2b88805fcdda46efa0fbaec595807049.IEntityBinding)request).f0b0a0467dfa74b32ac583847e06cf2d9 = "Filter UI";
                            request.f12449e5050614c458e60cb07096a9242 = SingletonHolder144.fc7725bb929fd42b3aa311d709ba147e2(item);
                            request.f8920264e19104c1ba3320322a8377e51 =
                                (f6124bdc4117847c7a40320a394dc6a60.f63949d3cfd7d40bf85af0403ba83601f) (object)((fd7de423bbd7f47b687df83d2ebd33ab7.f0a3f621565e0438891b60998a18e95be)item).
                                    f2fb4d53823334ce797e19ed00fdd7bf1;
                            request.f7289cdb067114e67a564aeea126fd0b6 = false;
                            request.ff0a0af1829dd448594782fe48d2da042 = false;
                            found =
                                SingletonHolder052.ffd7fc1b91b3f451ca795ae8291f63b99(request);
                        }
                }
                finally
                {
                    SingletonHolder0614.fa8f633b75c1545db98c996dbe63cc90e
                    (this,
                        SingletonHolder043.f34685d49bd29469ca909ea84e6b2eb5d
                        ());
                    SingletonHolder0362.fdf9099eb433c400f945f1e0819b7a570
                    (this, found != null
                        ? SingletonHolder1224.fbbd94a4349ad4e8184922163cee8d7f4()
                        : SingletonHolder1224.f1b7efa20d3ef46449ff5374cbbfa8295());
                    SingletonHolder141.f22beb14c9ace4e9ba18e28546ab87b8a
                    (timer);
                }
                result = found;
                return true;
            }
            result = null;
            return false;
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            SingletonHolder0362.fdf9099eb433c400f945f1e0819b7a570
            (this, SingletonHolder1224.fd68cde69a6fa41e5a076ef28cbef40be());
            SingletonHolder141.f84595eb4059f4fdab8bbc39aca789099(timer);
        }
    }
    #endregion theHereAndNow

}
