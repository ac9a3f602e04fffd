-- Table customers of the Customers module, with a few sample rows.
create table customers (
	customerid text primary key,
	companyname text,
	contactname text,
	contacttitle text,
	address text,
	city text,
	region text,
	postalcode text,
	country text,
	phone text,
	fax text
);

insert into customers values
	('ARBOR', 'Arbor Timber', 'Ioana Marin', 'Owner', 'Str. Morilor 4', 'Brasov', 'BV', '500123', 'Romania', '0268410210', '0268410211'),
	('DELTA', 'Delta Fish Co', 'Mihai Stan', 'Sales manager', 'Str. Portului 17', 'Tulcea', 'TL', '820009', 'Romania', '0240512300', ''),
	('NORDL', 'Nordlicht Handel', 'Greta Vogel', 'Buyer', 'Hafenweg 9', 'Kiel', 'SH', '24103', 'Germany', '0431556677', '0431556678'),
	('SOLAR', 'Solar Goods', 'Paul Dumas', 'Accountant', '12 rue des Lilas', 'Lyon', '', '69003', 'France', '0478221144', '');
