using System;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Implementuje klienta pośredniczącego - w przypadku ustawienia właściwości CzyEmulatorUslug w
    /// konfiguracji, klient pośredniczący emuluje zachowanie właściwej usługi, zwracając dane z
    /// pominięciem wywołania właściwej usługi.
    /// </summary>
    public abstract class KlientPosredniczacy<T> : KlientBazowy<T> where T : class
    {
        /// <summary>
        /// The emulator is kept here because this constructor calls the parameterless base
        /// constructor. ServiceChannel returns it; the base Serwis does not.
        /// </summary>
        private readonly T _emulatorSerwisu;
        protected T ServiceChannel
        {
            get
            {
                if (!KonfiguracjaAdapterow.Instancja.KolekcjaGrupUslug[DajNazweGrupyUslug()].CzyEmulatorUslug)
                    return Channel;
                if (_emulatorSerwisu == null)
                    throw new ArgumentNullException(string.Format("Emulator Serwisu {0} nie został zainicjowany", typeof(T).Name));
                return _emulatorSerwisu;
            }
        }

        /// <summary>
        /// The emulator may be null when emulation is off. It is checked only when ServiceChannel
        /// is read with emulation on.
        /// </summary>
        protected KlientPosredniczacy(T emulatorSerwisu)
        {
            _emulatorSerwisu = emulatorSerwisu;
        }
    }
}
