create table alumno (id serial primary key, name varchar(50), phone varchar(20));
create table profesor (id serial primary key, name varchar(50), phone varchar(20));
create table grupo (id serial primary key, nombre varchar(50));
