using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Zawiadomienie.Zawiadomienie
{
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class ZawiadomienieClient : ClientBase<IZawiadomienie>, IZawiadomienie
	{
		public ZawiadomienieClient()
		{
		}
		
		public ZawiadomienieClient(string endpointConfigurationName) : base(endpointConfigurationName)
		{
		}
		
		public ZawiadomienieClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}
		
		public ZawiadomienieClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
		{
		}
		
		public ZawiadomienieClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}
		
		public PobierzInformacjeOZawiadomieniuObiektOdpowiedzi PobierzInformacjeOZawiadomieniu(PobierzInformacjeOZawiadomieniuObiektZapytania pobierzInformacjeOZawiadomieniuObiektZapytania)
		{
			return Channel.PobierzInformacjeOZawiadomieniu(pobierzInformacjeOZawiadomieniuObiektZapytania);
		}
		
		public Task<PobierzInformacjeOZawiadomieniuObiektOdpowiedzi> PobierzInformacjeOZawiadomieniuAsync(PobierzInformacjeOZawiadomieniuObiektZapytania pobierzInformacjeOZawiadomieniuObiektZapytania)
		{
			return Channel.PobierzInformacjeOZawiadomieniuAsync(pobierzInformacjeOZawiadomieniuObiektZapytania);
		}
		
		public PobierzPaczkeZawiadomieniaObiektOdpowiedzi PobierzPaczkeZawiadomienia(PobierzPaczkeZawiadomieniaObiektZapytania pobierzPaczkeZawiadomieniaObiektZapytania)
		{
			return Channel.PobierzPaczkeZawiadomienia(pobierzPaczkeZawiadomieniaObiektZapytania);
		}
		
		public Task<PobierzPaczkeZawiadomieniaObiektOdpowiedzi> PobierzPaczkeZawiadomieniaAsync(PobierzPaczkeZawiadomieniaObiektZapytania pobierzPaczkeZawiadomieniaObiektZapytania)
		{
			return Channel.PobierzPaczkeZawiadomieniaAsync(pobierzPaczkeZawiadomieniaObiektZapytania);
		}
		
		public PobierzInformacjeOSystemieObiektOdpowiedzi PobierzInformacjeOSystemie(PobierzInformacjeOSystemieObiektZapytania pobierzInformacjeOSystemieObiektZapytania)
		{
			return Channel.PobierzInformacjeOSystemie(pobierzInformacjeOSystemieObiektZapytania);
		}
		
		public Task<PobierzInformacjeOSystemieObiektOdpowiedzi> PobierzInformacjeOSystemieAsync(PobierzInformacjeOSystemieObiektZapytania pobierzInformacjeOSystemieObiektZapytania)
		{
			return Channel.PobierzInformacjeOSystemieAsync(pobierzInformacjeOSystemieObiektZapytania);
		}
	}

	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[ServiceContract(Namespace = "pl.gov.gugik.jallania.zawiadomienie", ConfigurationName = "Zawiadomienie.IZawiadomienie")]
	public interface IZawiadomienie
	{
		[OperationContract(Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOZawiadomieniu", ReplyAction = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOZawiadomieniuResponse")]
		[FaultContract(typeof (Wyjatek), Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOZawiadomieniu", Name = "Wyjatek", Namespace = "pl.gov.gugik.jallania.wspolne")]
		PobierzInformacjeOZawiadomieniuObiektOdpowiedzi PobierzInformacjeOZawiadomieniu(PobierzInformacjeOZawiadomieniuObiektZapytania pobierzInformacjeOZawiadomieniuObiektZapytania);

		[OperationContract(Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOZawiadomieniu", ReplyAction = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOZawiadomieniuResponse")]
		Task<PobierzInformacjeOZawiadomieniuObiektOdpowiedzi> PobierzInformacjeOZawiadomieniuAsync(PobierzInformacjeOZawiadomieniuObiektZapytania pobierzInformacjeOZawiadomieniuObiektZapytania);

		[OperationContract(Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzPaczkeZawiadomienia", ReplyAction = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzPaczkeZawiadomieniaResponse")]
		[FaultContract(typeof (Wyjatek), Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzPaczkeZawiadomienia", Name = "Wyjatek", Namespace = "pl.gov.gugik.jallania.wspolne")]
		PobierzPaczkeZawiadomieniaObiektOdpowiedzi PobierzPaczkeZawiadomienia(PobierzPaczkeZawiadomieniaObiektZapytania pobierzPaczkeZawiadomieniaObiektZapytania);

		[OperationContract(Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzPaczkeZawiadomienia", ReplyAction = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzPaczkeZawiadomieniaResponse")]
		Task<PobierzPaczkeZawiadomieniaObiektOdpowiedzi> PobierzPaczkeZawiadomieniaAsync(PobierzPaczkeZawiadomieniaObiektZapytania pobierzPaczkeZawiadomieniaObiektZapytania);

		[OperationContract(Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOSystemie", ReplyAction = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOSystemieResponse")]
		[FaultContract(typeof (Wyjatek), Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOSystemie", Name = "Wyjatek", Namespace = "pl.gov.gugik.jallania.wspolne")]
		[ServiceKnownType(typeof(WydzialKsiagWieczystych))]
        [ServiceKnownType(typeof(UrzadGminy))]
        [ServiceKnownType(typeof(SystemEgib))]
        [ServiceKnownType(typeof(SystemJallania))]
        [ServiceKnownType(typeof(SystemPrg))]
        [ServiceKnownType(typeof(SystemKsep))]
		PobierzInformacjeOSystemieObiektOdpowiedzi PobierzInformacjeOSystemie(PobierzInformacjeOSystemieObiektZapytania pobierzInformacjeOSystemieObiektZapytania);

		[OperationContract(Action = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOSystemie", ReplyAction = "pl.gov.gugik.jallania.zawiadomienie/IZawiadomienie/PobierzInformacjeOSystemieResponse")]
		Task<PobierzInformacjeOSystemieObiektOdpowiedzi> PobierzInformacjeOSystemieAsync(PobierzInformacjeOSystemieObiektZapytania pobierzInformacjeOSystemieObiektZapytania);		
	}
}
