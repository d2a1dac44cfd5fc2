// Classes 004 shares with the other parts under the names its code uses (one copy is built):
// 002's LINQ to SQL entity of dbo.ALLDEVSTS and its EventLogging, 003's card model and import action.
global using ALLDEVSTS = DRASABEX.ALLDEVST;
global using EventLogging = DRASABEX.EventLogging;
global using OnGuardCard = DrasaBexunicationApi.Model.Card;
global using ImportAction = DrasaBexunicationApi.Model.ImportAction;
